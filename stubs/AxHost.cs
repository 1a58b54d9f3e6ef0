// Stand-in for the Windows host of ActiveX controls (System.Windows.Forms.AxHost), built into
// the wrapper library only off Windows, where the framework's own AxHost hosts no control at all.
// It is a plain Control that creates the managed class registered under the wrapper's CLSID (the
// engine stand-in beside it), hands it to the wrapper through GetOcx, AttachInterfaces and
// CreateSink, and joins event sinks through the control's connection point as COM does. Only the
// members the wrapper and the program use are here. Inside this assembly this type hides the
// framework's AxHost (warning CS0436), which is intended.
namespace System.Windows.Forms {
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using ComTypes = System.Runtime.InteropServices.ComTypes;

    public abstract class AxHost : Control, ISupportInitialize {
        private const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);

        private readonly Guid clsid;

        // The hosted control; null until EndInit has created it, and again after Dispose.
        private object instance;

        protected AxHost(string clsid) {
            this.clsid = new Guid(clsid);
        }

        public void BeginInit() {
        }

        /// <summary>
        /// Creates the control, the class whose Guid attribute is the CLSID, then lets the
        /// wrapper take its interfaces and join its event sink, as the Windows host does once the
        /// control exists. A class that cannot be found fails as an unregistered class does.
        /// </summary>
        public void EndInit() {
            if (this.instance != null || this.IsDisposed) {
                return;
            }
            Type type = FindClass(this.clsid);
            if (type == null) {
                throw new COMException("Class not registered: {" + this.clsid + "}", REGDB_E_CLASSNOTREG);
            }
            this.instance = Activator.CreateInstance(type, true);
            this.AttachInterfaces();
            this.CreateSink();
        }

        public object GetOcx() {
            return this.instance;
        }

        protected virtual void AttachInterfaces() {
        }

        protected virtual void CreateSink() {
        }

        protected virtual void DetachSink() {
        }

        protected override void Dispose(bool disposing) {
            if (disposing && this.instance != null) {
                this.DetachSink();
                IDisposable control = this.instance as IDisposable;
                this.instance = null;
                if (control != null) {
                    control.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private static Type FindClass(Guid clsid) {
            Assembly own = typeof(AxHost).Assembly;
            Type found = FindClassIn(own, clsid);
            if (found != null) {
                return found;
            }
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies()) {
                if (assembly == own || assembly.IsDynamic) {
                    continue;
                }
                found = FindClassIn(assembly, clsid);
                if (found != null) {
                    return found;
                }
            }
            return null;
        }

        private static Type FindClassIn(Assembly assembly, Guid clsid) {
            Type[] types;
            try {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex) {
                types = ex.Types;
            }
            foreach (Type type in types) {
                if (type == null || !type.IsClass || type.IsAbstract) {
                    continue;
                }
                if (type.IsDefined(typeof(GuidAttribute), false) && type.GUID == clsid) {
                    return type;
                }
            }
            return null;
        }

        [AttributeUsage(AttributeTargets.Class, Inherited = false)]
        public sealed class ClsidAttribute : Attribute {
            private readonly string val;

            public ClsidAttribute(string clsid) {
                this.val = clsid;
            }

            public string Value {
                get {
                    return this.val;
                }
            }
        }

        public enum ActiveXInvokeKind {
            MethodInvoke,
            PropertyGet,
            PropertySet,
        }

        /// <summary>
        /// Thrown by the wrapper when one of its members is used while no control is attached.
        /// </summary>
        public class InvalidActiveXStateException : Exception {
            private readonly string name;
            private readonly ActiveXInvokeKind kind;

            public InvalidActiveXStateException(string name, ActiveXInvokeKind kind)
                : base(Describe(name, kind)) {
                this.name = name;
                this.kind = kind;
            }

            private static string Describe(string name, ActiveXInvokeKind kind) {
                switch (kind) {
                    case ActiveXInvokeKind.PropertyGet:
                        return "Unable to get the value of property '" + name + "': the ActiveX control is not created.";
                    case ActiveXInvokeKind.PropertySet:
                        return "Unable to set the value of property '" + name + "': the ActiveX control is not created.";
                    default:
                        return "Unable to invoke method '" + name + "': the ActiveX control is not created.";
                }
            }
        }

        /// <summary>
        /// An event connection from a control to a sink: the control's connection point for the
        /// event interface (found by that interface's Guid) is advised of the sink, and
        /// Disconnect unadvises it.
        /// </summary>
        public class ConnectionPointCookie {
            private ComTypes.IConnectionPoint connectionPoint;
            private int cookie;

            public ConnectionPointCookie(object source, object sink, Type eventInterface) {
                ComTypes.IConnectionPointContainer container = source as ComTypes.IConnectionPointContainer;
                if (container == null) {
                    throw new InvalidCastException("The control does not implement IConnectionPointContainer.");
                }
                Guid iid = eventInterface.GUID;
                ComTypes.IConnectionPoint point;
                try {
                    container.FindConnectionPoint(ref iid, out point);
                }
                catch (COMException ex) {
                    throw new ArgumentException("The control has no connection point for " + eventInterface.FullName + ".", ex);
                }
                if (!eventInterface.IsInstanceOfType(sink)) {
                    throw new InvalidCastException("The sink does not implement " + eventInterface.FullName + ".");
                }
                int newCookie;
                try {
                    point.Advise(sink, out newCookie);
                }
                catch (COMException ex) {
                    throw new InvalidOperationException("The control refused the event sink.", ex);
                }
                this.connectionPoint = point;
                this.cookie = newCookie;
            }

            public void Disconnect() {
                if (this.connectionPoint == null) {
                    return;
                }
                try {
                    this.connectionPoint.Unadvise(this.cookie);
                }
                finally {
                    this.connectionPoint = null;
                    this.cookie = 0;
                }
            }
        }
    }
}
