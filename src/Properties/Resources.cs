//------------------------------------------------------------------------------
// Program images used by the forms' designers (FormAction, FormNewProject).
// The art is a blank placeholder: each image is an empty 16x16 bitmap under the name the
// designers ask for.
//------------------------------------------------------------------------------

namespace OPCClient.Properties {
    
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Drawing.Bitmap _cancel;
        
        private static global::System.Drawing.Bitmap _note;
        
        internal static global::System.Drawing.Bitmap cancel {
            get {
                return _cancel ?? (_cancel = new global::System.Drawing.Bitmap(16, 16));
            }
        }
        
        internal static global::System.Drawing.Bitmap note {
            get {
                return _note ?? (_note = new global::System.Drawing.Bitmap(16, 16));
            }
        }
    }
}
