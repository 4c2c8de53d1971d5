namespace DorteRo.Properties {
    
    
    // No image files come with the source: each image here is a blank (transparent) placeholder bitmap of a fixed size.
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        internal Resources() {
        }
        
        internal static global::System.Drawing.Bitmap bookdiary1 {
            get {
                return new global::System.Drawing.Bitmap(16, 16);
            }
        }
        
        internal static global::System.Drawing.Bitmap Clear2 {
            get {
                return new global::System.Drawing.Bitmap(16, 16);
            }
        }
        
        internal static global::System.Drawing.Bitmap CopyHeader {
            get {
                return new global::System.Drawing.Bitmap(16, 16);
            }
        }
        
        internal static global::System.Drawing.Bitmap delete1 {
            get {
                return new global::System.Drawing.Bitmap(16, 16);
            }
        }
        
        internal static global::System.Drawing.Bitmap delete2 {
            get {
                return new global::System.Drawing.Bitmap(16, 16);
            }
        }
        
        internal static global::System.Drawing.Bitmap deleteUniv4 {
            get {
                return new global::System.Drawing.Bitmap(12, 12);
            }
        }
        
        internal static global::System.Drawing.Bitmap deleteUnivSelect {
            get {
                return new global::System.Drawing.Bitmap(12, 12);
            }
        }
        
        internal static global::System.Drawing.Bitmap InsiderLagentLong {
            get {
                return new global::System.Drawing.Bitmap(220, 16);
            }
        }
        
        internal static global::System.Drawing.Bitmap leftRatio {
            get {
                return new global::System.Drawing.Bitmap(60, 20);
            }
        }
        
        internal static global::System.Drawing.Bitmap leftRatioRed {
            get {
                return new global::System.Drawing.Bitmap(60, 20);
            }
        }
        
        internal static global::System.Drawing.Bitmap ModelManageDark {
            get {
                return new global::System.Drawing.Bitmap(120, 24);
            }
        }
        
        internal static global::System.Drawing.Bitmap ModelManageLight {
            get {
                return new global::System.Drawing.Bitmap(120, 24);
            }
        }
        
        internal static global::System.Drawing.Bitmap next {
            get {
                return new global::System.Drawing.Bitmap(16, 16);
            }
        }
        
        internal static global::System.Drawing.Bitmap next_notActive {
            get {
                return new global::System.Drawing.Bitmap(16, 16);
            }
        }
        
        internal static global::System.Drawing.Bitmap prev {
            get {
                return new global::System.Drawing.Bitmap(16, 16);
            }
        }
        
        internal static global::System.Drawing.Bitmap prev_notactive {
            get {
                return new global::System.Drawing.Bitmap(16, 16);
            }
        }
        
        internal static global::System.Drawing.Bitmap SurpLagentLong {
            get {
                return new global::System.Drawing.Bitmap(220, 16);
            }
        }
        
        internal static global::System.Drawing.Bitmap TrendLineRed {
            get {
                return new global::System.Drawing.Bitmap(16, 16);
            }
        }
    }
}
