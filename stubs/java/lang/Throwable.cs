// Stand-in for java.lang.Throwable (Java class library), derived from global::System.Exception as in IKVM.
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace java.lang
{
    [global::System.Serializable]
    public class Throwable : global::System.Exception
    {
        private readonly string detailMessage;
        private global::System.Exception cause;
        private bool causeSet;
        private global::System.Collections.Generic.List<global::System.Exception> suppressed;

        public Throwable() { }
        public Throwable(string message) : base(message) { detailMessage = message; }
        public Throwable(string message, global::System.Exception cause) : base(message, cause) { detailMessage = message; this.cause = cause; causeSet = true; }
        public Throwable(global::System.Exception cause) : base(cause == null ? null : instancehelper_toString(cause), cause)
        {
            detailMessage = cause == null ? null : instancehelper_toString(cause);
            this.cause = cause;
            causeSet = true;
        }
        /// <summary>
        /// enableSuppression and writableStackTrace are ignored here; in Java, false makes
        /// addSuppressed a no-op or leaves the stack trace empty.
        /// </summary>
        protected Throwable(string message, global::System.Exception cause, bool enableSuppression, bool writableStackTrace) : this(message, cause) { }
#pragma warning disable SYSLIB0051
        protected Throwable(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            detailMessage = base.Message;
            cause = InnerException;
            causeSet = cause != null;
        }
#pragma warning restore SYSLIB0051

        public virtual string getMessage() => detailMessage;
        public virtual string getLocalizedMessage() => getMessage();
        public virtual global::System.Exception getCause() => cause;

        public virtual Throwable initCause(global::System.Exception c)
        {
            if (causeSet) throw new IllegalStateException("Can't overwrite cause with " + (c == null ? "a null" : instancehelper_toString(c)), this);
            if (c == this) throw new IllegalArgumentException("Self-causation not permitted", this);
            cause = c;
            causeSet = true;
            return this;
        }

        /// <summary>
        /// Records nothing in this stub, unlike Java, which captures the current stack; frames here
        /// come from the .NET stack trace set when the exception is thrown.
        /// </summary>
        public virtual Throwable fillInStackTrace() => this;

        public void addSuppressed(global::System.Exception e)
        {
            if (e == this) throw new IllegalArgumentException("Self-suppression not permitted", e);
            if (e == null) throw new NullPointerException("Cannot suppress a null exception.");
            (suppressed ??= new global::System.Collections.Generic.List<global::System.Exception>()).Add(e);
        }
        public global::System.Exception[] getSuppressed() => suppressed == null ? new global::System.Exception[0] : suppressed.ToArray();

        public virtual void printStackTrace() => instancehelper_printStackTrace(this, System.err);
        public virtual void printStackTrace(java.io.PrintStream s) => instancehelper_printStackTrace(this, s);
        public virtual void printStackTrace(java.io.PrintWriter s) => s.print(stackTraceText(this));

        public virtual string toString()
        {
            string m = getLocalizedMessage();
            return Object.instancehelper_getClass(this).getName() + (m != null ? ": " + m : "");
        }
        public virtual bool equals(object o) => ReferenceEquals(this, o);
        public virtual int hashCode() => RuntimeHelpers.GetHashCode(this);
        public Class getClass() => Class.forType(GetType());

        public override string Message => getLocalizedMessage() ?? toString();
        public override string ToString() => toString();
        public override bool Equals(object o) => equals(o);
        public override int GetHashCode() => hashCode();

        public static string instancehelper_getMessage(global::System.Exception e) => e is Throwable t ? t.getMessage() : e.Message;
        public static global::System.Exception instancehelper_getCause(global::System.Exception e) => e is Throwable t ? t.getCause() : e.InnerException;
        public static string instancehelper_toString(global::System.Exception e) =>
            e is Throwable t ? t.toString() : e.GetType().FullName + (e.Message != null ? ": " + e.Message : "");
        public static bool instancehelper_equals(global::System.Exception e, object o) => e is Throwable t ? t.equals(o) : ReferenceEquals(e, o);
        public static int instancehelper_hashCode(global::System.Exception e) => e is Throwable t ? t.hashCode() : RuntimeHelpers.GetHashCode(e);
        public static void instancehelper_printStackTrace(global::System.Exception e) => instancehelper_printStackTrace(e, System.err);
        public static void instancehelper_printStackTrace(global::System.Exception e, java.io.PrintStream s) => s.print(stackTraceText(e));
        public static global::System.Exception[] instancehelper_getSuppressed(global::System.Exception e) => e is Throwable t ? t.getSuppressed() : new global::System.Exception[0];
        public static global::System.Exception instancehelper_initCause(global::System.Exception e, global::System.Exception c) => e is Throwable t ? t.initCause(c) : e;
        public static global::System.Exception instancehelper_fillInStackTrace(global::System.Exception e) => e;

        // The Java layout: toString, the frames, then "Caused by: " for each cause in turn.
        private static string stackTraceText(global::System.Exception e)
        {
            var sb = new global::System.Text.StringBuilder();
            string nl = System.lineSeparator();
            string prefix = "";
            // Suppressed exceptions appear as one line each and the chain stops after 64 levels,
            // whereas Java prints each suppressed exception with its own frames and causes and
            // elides shared frames as "... n more".
            for (int depth = 0; e != null && depth < 64; depth++)
            {
                sb.Append(prefix).Append(instancehelper_toString(e)).Append(nl);
                if (e.StackTrace != null)
                    foreach (var line in e.StackTrace.Split('\n'))
                        sb.Append('\t').Append(line.Trim()).Append(nl);
                foreach (var s in instancehelper_getSuppressed(e)) sb.Append("\tSuppressed: ").Append(instancehelper_toString(s)).Append(nl);
                var next = instancehelper_getCause(e);
                e = next == e ? null : next;
                prefix = "Caused by: ";
            }
            return sb.ToString();
        }
    }
}
