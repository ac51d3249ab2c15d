// Stand-in for IKVM's java.lang (the Java class library on .NET): only the members that src/ calls,
// each handed on to the .NET Framework.
namespace java.lang
{
    using global::System.Text;

    public class Object
    {
    }

    public interface Runnable
    {
        void run();
    }

    public sealed class Class : Object
    {
        internal readonly global::System.Type type;

        internal Class(global::System.Type type)
        {
            this.type = type;
        }
    }

    public sealed class String
    {
        private String()
        {
        }

        /// <summary>Encodes with the platform's default charset, as Java does.</summary>
        public static byte[] instancehelper_getBytes(string s) => Encoding.Default.GetBytes(s);
    }

    public sealed class Integer
    {
        /// <summary>
        /// Convert.ToString accepts only radix 2, 8, 10 or 16 and throws otherwise, and it writes
        /// negatives in two's complement (-255 in radix 16 gives ffffff01). Java takes radix 2 to
        /// 36 and gives -ff.
        /// </summary>
        public static string toString(int i, int radix) => global::System.Convert.ToString(i, radix);
    }

    public class StringBuilder : Object
    {
        private readonly global::System.Text.StringBuilder text = new global::System.Text.StringBuilder();

        /// <summary>Appends "null" for a null value, as Java does.</summary>
        public StringBuilder append(object value)
        {
            this.text.Append(value ?? "null");
            return this;
        }

        public string toString() => this.text.ToString();
    }

    public sealed class StringBuffer : StringBuilder
    {
    }

    public sealed class System
    {
        public static void exit(int status) => global::System.Environment.Exit(status);
    }

    public class Throwable : global::System.Exception
    {
        public Throwable(string message = null, global::System.Exception cause = null) : base(message, cause)
        {
        }

        public void printStackTrace() => instancehelper_printStackTrace(this);

        public static void instancehelper_printStackTrace(global::System.Exception e) => global::System.Console.Error.WriteLine(e);
    }

    public class Exception : Throwable
    {
        public Exception(string message = null, global::System.Exception cause = null) : base(message, cause)
        {
        }
    }

    public class RuntimeException : Exception
    {
        public RuntimeException(string message, global::System.Exception cause) : base(message, cause)
        {
        }
    }

    public sealed class NullPointerException : RuntimeException
    {
        public NullPointerException(string message, global::System.Exception cause) : base(message, cause)
        {
        }
    }

    public sealed class ClassCastException : RuntimeException
    {
        public ClassCastException(string message, global::System.Exception cause) : base(message, cause)
        {
        }
    }

    /// <summary>
    /// A thread on a .NET background thread. As in Java, an exception that ends run() goes to the
    /// thread group's handler instead of ending the process.
    /// </summary>
    public class Thread : Object
    {
        private readonly global::System.Threading.Thread thread;

        public Thread(Runnable target)
        {
            // In Java a new thread is not a daemon by default, but this one is a background
            // thread, so the process does not wait for it.
            this.thread = new global::System.Threading.Thread(() =>
            {
                try
                {
                    target.run();
                }
                catch (global::System.Exception x)
                {
                    this.getThreadGroup().uncaughtException(this, ikvm.runtime.Util.mapException(x));
                }
            }) { IsBackground = true };
        }

        private Thread(global::System.Threading.Thread thread)
        {
            this.thread = thread;
        }

        public void start() => this.thread.Start();

        public static void sleep(long millis) => global::System.Threading.Thread.Sleep((int)millis);

        public static Thread currentThread() => new Thread(global::System.Threading.Thread.CurrentThread);

        public ThreadGroup getThreadGroup() => new ThreadGroup();

        internal string getName() => this.thread.Name ?? "Thread-" + this.thread.ManagedThreadId;
    }

    public class ThreadGroup : Object
    {
        public void uncaughtException(Thread t, global::System.Exception e)
        {
            global::System.Console.Error.Write("Exception in thread \"" + t.getName() + "\" ");
            Throwable.instancehelper_printStackTrace(e);
        }
    }
}
