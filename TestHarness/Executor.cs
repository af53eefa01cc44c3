using System;
using System.Reflection;
using System.IO;

namespace Test_Harness{
	// definition of Driver module
	public class Executor{
		// data member for the directory of the library
		string pathToTestLib_ ; 
		public Executor(){
		}

		public void setPath(string path)
		{
			pathToTestLib_ = path;
		}
		
		/// <summary>
		/// Requires setPath first; a null path makes GetFiles throw, and an exception from any test
		/// ends the whole run.
		/// </summary>
		public void LoadNRunTest(){
			Console.WriteLine("  Loading Files from the specified directory...");
			Console.WriteLine("  Dynamic Loading Method is used with no prior knowledge of the \n");
			// get the file names in the library directory
			string[] fileEntries = Directory.GetFiles(pathToTestLib_,"*.dll");	
			// go through each file
			foreach(string fileName in fileEntries){
				// indicate we found the file
				Console.WriteLine("  Loading {0}",fileName);
				// load the assembly from disk
				Assembly assem = Assembly.LoadFrom(fileName);
				// get a list of the types in the assembly
				Type[] types = assem.GetExportedTypes();
				// Any type exposing an interface named ITest qualifies, in any namespace; it needs
				// a public parameterless constructor or CreateInstance throws and stops every
				// later file.
				foreach(Type t in types){
					// find the ITest interface if we can
					Type iTest = t.GetInterface("ITest");
					// null indicates a class that doesn't implement
					// ITest and is of no interest to us.
					if(iTest != null){
						// create an instance of the class
						object obj = Activator.CreateInstance(t);
						// get the methods and go through them
						MethodInfo[] methods = t.GetMethods();
						// GetMethods also returns public static methods and property getters;
						// both are invoked, and parameterless getters run like tests.
						foreach(MethodInfo meth in methods){
							// eliminate the base class methods
							if(meth.DeclaringType != typeof(object)){
								// eliminate the methods with parameters
								if(meth.GetParameters().Length==0){
									// use the simplified invoke approach 
									// for methods with no parameters
									t.InvokeMember(meth.Name,
										BindingFlags.Public | BindingFlags.Instance |
										BindingFlags.Static | BindingFlags.InvokeMethod,
										null, obj,null);	
								}  // end no-parameter test
							}  // end if-derived filter
						}  // end foreach
					}  // end if-interface
				}  // end foreach
			}  // end foreach file
		}  // end LoadNRunTest

		// if we reach this point, we are running this as part of our test harness
		// this way we can still use it as a library if we wish.
		static void Main(string[] args)
		{
			Executor te = new Executor();
			// The relative folder resolves against the current working directory, not the
			// executable's folder.
			te.setPath("TestLibrary");
			te.LoadNRunTest();
		}
	}  // end Executor
} // end Test_Harness
