// Stand-in for IKVM's runtime (IKVM.Attributes, IKVM.Runtime, ikvm.internal, ikvm.runtime): the
// attributes, the exception mapping and the main-thread calls that src/ uses.
namespace IKVM.Attributes
{
    using global::System;

    [Flags]
    public enum Modifiers
    {
        Private = 0x2,
        Static = 0x8,
        Synthetic = 0x1000,
    }

    public sealed class ModifiersAttribute : Attribute
    {
        public ModifiersAttribute(Modifiers modifiers)
        {
        }
    }

    public sealed class SourceFileAttribute : Attribute
    {
        public SourceFileAttribute(string file)
        {
        }
    }

    public sealed class ImplementsAttribute : Attribute
    {
        public ImplementsAttribute(string[] interfaces)
        {
        }
    }

    public sealed class HideFromJavaAttribute : Attribute
    {
    }
}

namespace IKVM.Runtime
{
    public static class ByteCodeHelper
    {
        public enum MapFlags
        {
            None,
        }

        /// <summary>
        /// The exception in its Java form when that form is a T, else null, so the caller
        /// rethrows it.
        /// </summary>
        public static T MapException<T>(global::System.Exception x, MapFlags mode) where T : global::System.Exception
            => ikvm.runtime.Util.mapException(x) as T;
    }
}

namespace ikvm.@internal
{
    public static class ClassLiteral<T>
    {
        public static java.lang.Class Value => new java.lang.Class(typeof(T));
    }
}

namespace ikvm.runtime
{
    using global::System;
    using global::System.Linq;

    public static class Startup
    {
        public static void enterMainThread()
        {
        }

        /// <summary>Returns only when the event thread ends, after the last window has closed.</summary>
        public static void exitMainThread() => java.awt.EventQueue.join();

        public static string[] glob(string[] args, int offset) => args.Skip(offset).ToArray();
    }

    public static class Util
    {
        /// <summary>Maps the .NET exceptions that the Java library throws in another form.</summary>
        public static Exception mapException(Exception x)
        {
            switch (x)
            {
                case NullReferenceException _:
                    return new java.lang.NullPointerException(x.Message, x);
                case InvalidCastException _:
                    return new java.lang.ClassCastException(x.Message, x);
                case System.IO.IOException _:
                case System.Net.WebException _:
                    return new java.io.IOException(x.Message, x);
                default:
                    return x;
            }
        }
    }
}
