/*
 * Default test that always passes with an empty id; subclasses override both methods and use three
 * helper objects created per instance.
 */
namespace Test_Harness {
	public class Test : ITest {
		protected FileStream fileWriter = new FileStream();
		protected ConsoleLog consoleLog = new ConsoleLog();
		protected MemStream memst = new MemStream();

		public virtual bool test(){
			return true;
		}

		public virtual string id(){
			return "";
		}

	}
}
