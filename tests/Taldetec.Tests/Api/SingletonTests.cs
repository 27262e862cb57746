/*
 * Checks Singleton<T>.Inst with two managers. One counts constructor and InitInstance calls to
 * show a single creation and a single initialisation under sixteen concurrent requests. The other
 * reads Inst inside its own InitInstance to show that the call returns the instance being
 * initialised rather than another one.
 */
namespace Taldetec.Tests.Api
{
    using System.Linq;
    using System.Threading.Tasks;
    using Taldetec.Api;
    using Xunit;

    /// <summary>
    /// Singleton&lt;T&gt;.Inst: one instance per process, initialised once through
    /// ISingletonInit.InitInstance (the managers do their real work there).
    /// </summary>
    public class SingletonTests
    {
        public class CountedManager : Singleton<CountedManager>, ISingletonInit
        {
            /// <summary>
            /// Static, so it counts constructions across all instances; 1 is expected after the
            /// concurrent requests.
            /// </summary>
            public static int Created;
            public int InitCalls;

            public CountedManager()
            {
                Created++;
            }

            void ISingletonInit.InitInstance()
            {
                InitCalls++;
            }
        }

        public class ReentrantManager : Singleton<ReentrantManager>, ISingletonInit
        {
            public ReentrantManager SeenInInit;

            void ISingletonInit.InitInstance()
            {
                // Runs while Inst is still resolving, so the value seen here must already be the
                // final instance.
                SeenInInit = Inst;
            }
        }

        [Fact]
        public void Inst_creates_one_instance_and_initialises_it_once_also_when_asked_from_many_threads()
        {
            // Sixteen tasks ask for Inst at once; Result waits for each, so every returned
            // instance is collected before the asserts.
            CountedManager[] seen = Enumerable.Range(0, 16)
                .Select(i_ => Task.Run(() => CountedManager.Inst))
                .Select(t_ => t_.Result)
                .ToArray();

            Assert.All(seen, m_ => Assert.Same(seen[0], m_));
            Assert.Equal(1, CountedManager.Created);
            Assert.Equal(1, seen[0].InitCalls);
        }

        [Fact]
        public void An_InitInstance_that_asks_for_Inst_gets_the_instance_being_initialised()
        {
            ReentrantManager inst = Singleton<ReentrantManager>.Inst;

            Assert.Same(inst, inst.SeenInInit);
        }
    }
}
