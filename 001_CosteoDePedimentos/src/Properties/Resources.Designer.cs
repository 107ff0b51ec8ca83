#pragma warning disable 1591

namespace CosteoDePedimentos.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CosteoDePedimentos.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap cadena03 {
            get {
                object obj = ResourceManager.GetObject("cadena03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap contenidoAgregar {
            get {
                object obj = ResourceManager.GetObject("contenidoAgregar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap contenidoAtras {
            get {
                object obj = ResourceManager.GetObject("contenidoAtras", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap contenidoBusqueda {
            get {
                object obj = ResourceManager.GetObject("contenidoBusqueda", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap contenidoCandado {
            get {
                object obj = ResourceManager.GetObject("contenidoCandado", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap contenidoGastos {
            get {
                object obj = ResourceManager.GetObject("contenidoGastos", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap contenidoImpuestos {
            get {
                object obj = ResourceManager.GetObject("contenidoImpuestos", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap contenidoLimpiar {
            get {
                object obj = ResourceManager.GetObject("contenidoLimpiar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap contenidoMoneda {
            get {
                object obj = ResourceManager.GetObject("contenidoMoneda", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap contenidoMoneda1 {
            get {
                object obj = ResourceManager.GetObject("contenidoMoneda1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap contenidoProducto {
            get {
                object obj = ResourceManager.GetObject("contenidoProducto", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap contenidoSiguiente {
            get {
                object obj = ResourceManager.GetObject("contenidoSiguiente", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap contenidoUsuario {
            get {
                object obj = ResourceManager.GetObject("contenidoUsuario", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap empresa03 {
            get {
                object obj = ResourceManager.GetObject("empresa03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap engranes {
            get {
                object obj = ResourceManager.GetObject("engranes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap logoAcercaDe2019 {
            get {
                object obj = ResourceManager.GetObject("logoAcercaDe2019", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap logoMenu {
            get {
                object obj = ResourceManager.GetObject("logoMenu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap menuAcercaDe {
            get {
                object obj = ResourceManager.GetObject("menuAcercaDe", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap menuCerrar {
            get {
                object obj = ResourceManager.GetObject("menuCerrar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap menuFacturas {
            get {
                object obj = ResourceManager.GetObject("menuFacturas", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap menuImpuestos {
            get {
                object obj = ResourceManager.GetObject("menuImpuestos", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MenuManual {
            get {
                object obj = ResourceManager.GetObject("MenuManual", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap menuPedimentos {
            get {
                object obj = ResourceManager.GetObject("menuPedimentos", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap menuProductos {
            get {
                object obj = ResourceManager.GetObject("menuProductos", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap menuReportes {
            get {
                object obj = ResourceManager.GetObject("menuReportes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap menuSincronizacion {
            get {
                object obj = ResourceManager.GetObject("menuSincronizacion", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap menuUsuarios {
            get {
                object obj = ResourceManager.GetObject("menuUsuarios", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolAceptar {
            get {
                object obj = ResourceManager.GetObject("toolAceptar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolAgregar {
            get {
                object obj = ResourceManager.GetObject("toolAgregar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolBuscar {
            get {
                object obj = ResourceManager.GetObject("toolBuscar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolCancelar {
            get {
                object obj = ResourceManager.GetObject("toolCancelar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolEditar {
            get {
                object obj = ResourceManager.GetObject("toolEditar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap toolEliminar {
            get {
                object obj = ResourceManager.GetObject("toolEliminar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap usuario01 {
            get {
                object obj = ResourceManager.GetObject("usuario01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}

#pragma warning restore 1591
