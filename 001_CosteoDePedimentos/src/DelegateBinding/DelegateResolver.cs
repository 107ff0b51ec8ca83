/*
 * Fills each public static delegate field of a type, found by row number, with a delegate whose
 * target method's token is derived from that field's own metadata token.
 */
namespace DelegateBinding {
    internal class DelegateResolver {
        internal static System.Reflection.Module module;

        static DelegateResolver() {
            module = typeof(DelegateResolver).Assembly.ManifestModule;
        }

        internal static void BindDelegates(int typemdt) {
            // 0x2000000 is the TypeDef token prefix, so typemdt is a row number.
            System.Type type2 = module.ResolveType(0x2000000 + typemdt);
            foreach (System.Reflection.FieldInfo info in type2.GetFields()) {
                info.SetValue(null, System.Delegate.CreateDelegate(type2, (System.Reflection.MethodInfo) module.ResolveMethod(info.MetadataToken + 0x6000000)));
            }
        }

        internal delegate void ObjectAction(object o);
    }
}
