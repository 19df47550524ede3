// Stand-in for Java.Interop.JniPeerMembers: the member accessors of one bound Java class, dispatched to the Java-side stand-in classes.
using System;
using Java.Interop.Emulation;

namespace Java.Interop
{
    public class JniPeerMembers
    {
        readonly string jniPeerTypeName;
        JniType jniPeerType;

        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            this.jniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
            Jvm.NoteAssembly(managedPeerType.Assembly);
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            StaticFields = new JniStaticFields(this);
        }

        public JniType JniPeerType => jniPeerType ??= new JniType(jniPeerTypeName);
        public Type ManagedPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniStaticFields StaticFields { get; }
        internal string ClassName => jniPeerTypeName;

        public sealed class JniInstanceMethods
        {
            readonly JniPeerMembers m;
            internal JniInstanceMethods(JniPeerMembers members) { m = members; }

            unsafe object Call(string id, IJavaPeerable self, JniArgumentValue* args)
                => Jvm.Invoke(m.ClassName, id, Jvm.Deref(self.PeerReference.Handle), false, args);

            // The Java object is made here with the constructor arguments; for a managed subclass
            // (type differs from the bound type) the new object is that managed peer, set in FinishCreateInstance.
            public unsafe JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* args)
            {
                object created = declaringType == m.ManagedPeerType ? Jvm.Construct(m.ClassName, m.ManagedPeerType, constructorSignature, args)
                    : Jvm.IsBoundType(declaringType) ? Jvm.Construct(Jvm.ClassName(declaringType), declaringType, constructorSignature, args)
                    : new Jvm.PendingPeer();
                return new JniObjectReference(Jvm.NewLocalRef(created));
            }

            /// <summary>
            /// Ignores the signature and arguments and only completes the managed peer; in
            /// Java.Interop this call runs the Java constructor on the object for a managed
            /// subclass.
            /// </summary>
            public unsafe void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* args)
                => Jvm.FinishPeer(self);

            public unsafe JniObjectReference InvokeNonvirtualObjectMethod(string id, IJavaPeerable self, JniArgumentValue* args)
                => new JniObjectReference(Jvm.NewLocalRef(Call(id, self, args)));
            /// <summary>
            /// Takes exactly the path of InvokeNonvirtualObjectMethod, whereas Java.Interop chooses
            /// between a virtual and a non-virtual JNI call depending on the runtime type of self.
            /// </summary>
            public unsafe JniObjectReference InvokeVirtualObjectMethod(string id, IJavaPeerable self, JniArgumentValue* args)
                => InvokeNonvirtualObjectMethod(id, self, args);
            public unsafe JniObjectReference InvokeAbstractObjectMethod(string id, IJavaPeerable self, JniArgumentValue* args)
                => InvokeNonvirtualObjectMethod(id, self, args);
            public unsafe void InvokeNonvirtualVoidMethod(string id, IJavaPeerable self, JniArgumentValue* args) => Call(id, self, args);
            public unsafe void InvokeAbstractVoidMethod(string id, IJavaPeerable self, JniArgumentValue* args) => Call(id, self, args);
            public unsafe int InvokeNonvirtualInt32Method(string id, IJavaPeerable self, JniArgumentValue* args) => Convert.ToInt32(Call(id, self, args));
            public unsafe float InvokeNonvirtualSingleMethod(string id, IJavaPeerable self, JniArgumentValue* args) => Convert.ToSingle(Call(id, self, args));
        }

        public sealed class JniStaticMethods
        {
            readonly JniPeerMembers m;
            internal JniStaticMethods(JniPeerMembers members) { m = members; }

            unsafe object Call(string id, JniArgumentValue* args) => Jvm.Invoke(m.ClassName, id, null, true, args);

            public unsafe void InvokeVoidMethod(string id, JniArgumentValue* args) => Call(id, args);
            public unsafe JniObjectReference InvokeObjectMethod(string id, JniArgumentValue* args) => new JniObjectReference(Jvm.NewLocalRef(Call(id, args)));
            public unsafe bool InvokeBooleanMethod(string id, JniArgumentValue* args) => Convert.ToBoolean(Call(id, args));
        }

        public sealed class JniStaticFields
        {
            readonly JniPeerMembers m;
            internal JniStaticFields(JniPeerMembers members) { m = members; }

            // "NAME.Ltype;": a new local reference to the same object on every read.
            public JniObjectReference GetObjectValue(string encodedMember) => new JniObjectReference(Jvm.NewLocalRef(Jvm.GetStaticField(m.ClassName, encodedMember)));
        }
    }
}
