/*
 * Exposes properties of a hosted ActiveX control through a Windows Forms AxHost wrapper, and lets
 * callers subscribe to its events. Each property accessor checks activeControl first and throws
 * InvalidActiveXStateException while it is null. Otherwise it reads or writes the member of the
 * same name on activeControl, with no conversion, validation or caching in between. Each event
 * keeps its subscribers in a delegate field that add and remove update with a compare-and-swap
 * retry loop instead of a lock. Every property here is therefore usable only while activeControl
 * is non-null, and each call crosses to the hosted control.
 */
namespace AxCADBuilderLib {
    public partial class AxCADBuilder : System.Windows.Forms.AxHost {
        /// <summary>
        /// Every property in this class has the same shape as PartColorMode. The DispId attribute
        /// gives the dispatch identifier it maps to, here 277. Hidden serialization means the
        /// Windows Forms designer writes no code that restores the value, so any value the form
        /// needs has to be assigned in code while activeControl is non-null.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispId(277)]
        public virtual bool PartColorMode {
            // The null check comes before the member access, so a missing control shows up as
            // InvalidActiveXStateException rather than NullReferenceException. The exception
            // carries the property name and PropertyGet, so a caller can see which member was read
            // too early.
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("PartColorMode", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The value is read from activeControl on every get and never stored on this
                // wrapper, so two reads can differ if the hosted control changes it in between.
                return this.activeControl.PartColorMode;
            }
            // The setter uses the same guard but reports PropertySet, so a failed write is told
            // apart from a failed read of the same property.
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("PartColorMode", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The incoming bool is passed on unchanged, and any range or state rule for it
                // belongs to activeControl, not to this accessor.
                this.activeControl.PartColorMode = value;
            }
        }

        /// <summary>
        /// FlickerFree maps to dispatch identifier 281 and is also excluded from designer
        /// serialization. Any value the form needs must be set in code once the control is active,
        /// or the setter throws.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(281)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool FlickerFree {
            // Reading FlickerFree while activeControl is null throws instead of returning a
            // default false, so callers cannot confuse "not yet created" with "off".
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("FlickerFree", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.FlickerFree;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("FlickerFree", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.FlickerFree = value;
            }
        }

        /// <summary>
        /// GrabPointSize is a 16-bit short, so it holds only -32768 to 32767. An int must be cast
        /// first, and in an unchecked context (short)40000 wraps to 40000 - 65536 = -25536, which
        /// this setter forwards without complaint.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(294)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short GrabPointSize {
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("GrabPointSize", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.GrabPointSize;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("GrabPointSize", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // No clamping happens here, so zero or a negative short reaches activeControl as
                // given.
                this.activeControl.GrabPointSize = value;
            }
        }

        /// <summary>
        /// DimSlineS (dispatch identifier 304) and DimSlineE (305) are separate bool properties.
        /// Writing one does nothing to the other in this wrapper.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(304)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool DimSlineS {
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("DimSlineS", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.DimSlineS;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("DimSlineS", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value goes straight to activeControl. Any link between the two flags would
                // have to come from the hosted control.
                this.activeControl.DimSlineS = value;
            }
        }

        /// <summary>
        /// DimSlineE follows the same guard-then-forward pattern, reporting "DimSlineE" in its
        /// exception so the failing member is named.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(305)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool DimSlineE {
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("DimSlineE", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.DimSlineE;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("DimSlineE", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.DimSlineE = value;
            }
        }

        /// <summary>
        /// MarkZOrder is a short at dispatch identifier 316. Like every short property here, a
        /// wider integer must be cast before assignment, and the wrapper forwards whatever 16-bit
        /// value results.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(316)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short MarkZOrder {
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("MarkZOrder", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.MarkZOrder;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("MarkZOrder", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The write is forwarded as is. The wrapper keeps no copy, so reading MarkZOrder
                // back returns whatever activeControl reports.
                this.activeControl.MarkZOrder = value;
            }
        }

        /// <summary>
        /// TextPitch2 starts a run of double properties with consecutive dispatch identifiers 318
        /// to 330. Each one forwards the value without rounding or range checks, so NaN, infinity
        /// and negative values pass through the setter unchanged.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(318)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual double TextPitch2 {
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("TextPitch2", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The double is returned exactly as activeControl reports it, with no unit
                // conversion on this side.
                return this.activeControl.TextPitch2;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("TextPitch2", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.TextPitch2 = value;
            }
        }

        /// <summary>
        /// TextLinePitch2, dispatch identifier 319, follows the same pattern. Its exception names
        /// "TextLinePitch2" with PropertyGet or PropertySet depending on direction.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(319)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual double TextLinePitch2 {
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("TextLinePitch2", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.TextLinePitch2;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("TextLinePitch2", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.TextLinePitch2 = value;
            }
        }

        /// <summary>
        /// TextHeight2, dispatch identifier 320. A value of 0 or less is not rejected here and
        /// reaches activeControl as written.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(320)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual double TextHeight2 {
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("TextHeight2", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.TextHeight2;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("TextHeight2", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.TextHeight2 = value;
            }
        }

        /// <summary>
        /// TextWidth2, dispatch identifier 321. It is forwarded independently of TextHeight2, so
        /// setting one never changes the other within this wrapper.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(321)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual double TextWidth2 {
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("TextWidth2", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.TextWidth2;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("TextWidth2", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.TextWidth2 = value;
            }
        }

        /// <summary>
        /// TextArrowSize2, dispatch identifier 322. Both accessors throw while activeControl is
        /// null, so the value cannot be staged before the control exists.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(322)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual double TextArrowSize2 {
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("TextArrowSize2", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.TextArrowSize2;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("TextArrowSize2", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.TextArrowSize2 = value;
            }
        }

        /// <summary>
        /// TextFrameSize2, dispatch identifier 323, uses the same double pass-through. Its setter
        /// does no validation of its own.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(323)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual double TextFrameSize2 {
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("TextFrameSize2", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.TextFrameSize2;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("TextFrameSize2", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.TextFrameSize2 = value;
            }
        }

        /// <summary>
        /// DimTextHeight2 begins the Dim-prefixed doubles, dispatch identifiers 324 to 330. They
        /// behave exactly like the Text-prefixed group: guard, then a direct read or write on
        /// activeControl.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(324)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual double DimTextHeight2 {
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("DimTextHeight2", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.DimTextHeight2;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("DimTextHeight2", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.DimTextHeight2 = value;
            }
        }

        /// <summary>
        /// DimTextWidth2, dispatch identifier 325, forwarded unchanged in both directions.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(325)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual double DimTextWidth2 {
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("DimTextWidth2", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.DimTextWidth2;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("DimTextWidth2", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.DimTextWidth2 = value;
            }
        }

        /// <summary>
        /// DimTextPitch2, dispatch identifier 326. Each get is a fresh call to activeControl, so
        /// caching the result is up to the caller.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(326)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual double DimTextPitch2 {
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("DimTextPitch2", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.DimTextPitch2;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("DimTextPitch2", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.DimTextPitch2 = value;
            }
        }

        /// <summary>
        /// DimTextDist2, dispatch identifier 327. Negative distances are not filtered here.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(327)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual double DimTextDist2 {
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("DimTextDist2", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.DimTextDist2;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("DimTextDist2", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.DimTextDist2 = value;
            }
        }

        /// <summary>
        /// DimArrowSize2, dispatch identifier 328, uses the same guard. Its exception text names
        /// "DimArrowSize2".
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(328)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual double DimArrowSize2 {
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("DimArrowSize2", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.DimArrowSize2;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("DimArrowSize2", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.DimArrowSize2 = value;
            }
        }

        /// <summary>
        /// DimSlineDist2, dispatch identifier 329, is a double independent of the bool flags
        /// DimSlineS and DimSlineE in this wrapper.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(329)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual double DimSlineDist2 {
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("DimSlineDist2", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.DimSlineDist2;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("DimSlineDist2", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.DimSlineDist2 = value;
            }
        }

        /// <summary>
        /// DimSlineOver2, dispatch identifier 330, is the last of the consecutive double run. The
        /// next property jumps to 331.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(330)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual double DimSlineOver2 {
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("DimSlineOver2", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.DimSlineOver2;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("DimSlineOver2", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.DimSlineOver2 = value;
            }
        }

        /// <summary>
        /// LineScale, dispatch identifier 331, is a double forwarded without checks, so a scale of
        /// 0 or a negative factor reaches activeControl as given.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(331)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual double LineScale {
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("LineScale", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.LineScale;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("LineScale", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.LineScale = value;
            }
        }

        /// <summary>
        /// ExportLineDecomp, dispatch identifier 343, is a plain bool pass-through. Any effect it
        /// has on export lives in activeControl.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(343)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ExportLineDecomp {
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("ExportLineDecomp", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.ExportLineDecomp;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("ExportLineDecomp", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.ExportLineDecomp = value;
            }
        }

        /// <summary>
        /// PrintLineWidthModeColor, dispatch identifier 344, is another bool that is guarded and
        /// forwarded without being stored here.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(344)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool PrintLineWidthModeColor {
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintLineWidthModeColor", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.PrintLineWidthModeColor;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintLineWidthModeColor", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.PrintLineWidthModeColor = value;
            }
        }

        /// <summary>
        /// TextBackMode is a short at dispatch identifier 345. Which numbers are meaningful is
        /// decided by activeControl; this setter accepts any 16-bit value.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(345)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short TextBackMode {
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("TextBackMode", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.TextBackMode;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("TextBackMode", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.TextBackMode = value;
            }
        }

        /// <summary>
        /// BitmapStretchMode is the only int property in this class, dispatch identifier 347. It
        /// accepts the full 32-bit range, so no cast is needed from an int variable.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(347)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int BitmapStretchMode {
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("BitmapStretchMode", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.BitmapStretchMode;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("BitmapStretchMode", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // An int is forwarded unchanged, including negative values.
                this.activeControl.BitmapStretchMode = value;
            }
        }

        /// <summary>
        /// PolySelectMode, dispatch identifier 356, is a short forwarded as is. Values wider than
        /// 16 bits must be narrowed by the caller.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(356)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short PolySelectMode {
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("PolySelectMode", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.PolySelectMode;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("PolySelectMode", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.PolySelectMode = value;
            }
        }

        /// <summary>
        /// DXFTextFactor, dispatch identifier 357, is a double with no bounds applied here, so 0,
        /// negative values and NaN all reach activeControl.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(357)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual double DXFTextFactor {
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("DXFTextFactor", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.DXFTextFactor;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("DXFTextFactor", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.DXFTextFactor = value;
            }
        }

        /// <summary>
        /// DXFTextHalfPitch, dispatch identifier 358, is a double that works independently of
        /// DXFTextFactor in this wrapper.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(358)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual double DXFTextHalfPitch {
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("DXFTextHalfPitch", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.DXFTextHalfPitch;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("DXFTextHalfPitch", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.DXFTextHalfPitch = value;
            }
        }

        /// <summary>
        /// MarkTempDispMode, dispatch identifier 365, is a bool pass-through. Reading it before
        /// activeControl is non-null throws, never returning false by default.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(365)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool MarkTempDispMode {
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("MarkTempDispMode", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.MarkTempDispMode;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("MarkTempDispMode", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.MarkTempDispMode = value;
            }
        }

        /// <summary>
        /// DragDispMode, dispatch identifier 368, is a short. Any value in -32768 to 32767 is
        /// forwarded without validation.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(368)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short DragDispMode {
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("DragDispMode", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.DragDispMode;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("DragDispMode", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.DragDispMode = value;
            }
        }

        /// <summary>
        /// DXFImportPlane, dispatch identifier 369, is a short forwarded unchanged. Its valid
        /// values are not checked on this side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(369)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short DXFImportPlane {
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("DXFImportPlane", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.DXFImportPlane;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("DXFImportPlane", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.DXFImportPlane = value;
            }
        }

        /// <summary>
        /// SelectMode2, dispatch identifier 375, is a short that follows the same
        /// guard-then-forward shape as the others.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(375)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short SelectMode2 {
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("SelectMode2", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.SelectMode2;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("SelectMode2", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.SelectMode2 = value;
            }
        }

        /// <summary>
        /// GrabPaintMode, dispatch identifier 376, is a short forwarded directly. It is independent
        /// of GrabPointSize in this wrapper.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(376)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short GrabPaintMode {
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("GrabPaintMode", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.GrabPaintMode;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("GrabPaintMode", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.GrabPaintMode = value;
            }
        }

        /// <summary>
        /// LineColor carries only the serialization attribute and no DispId attribute, unlike the
        /// other properties in this class. Its accessors still use the same null guard and direct
        /// forwarding to activeControl.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual short LineColor {
            get {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("LineColor", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.LineColor;
            }
            set {
                if ((this.activeControl == null)) {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("LineColor", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // A short is passed on as given, so the wrapper does no mapping from colour
                // objects or wider integers.
                this.activeControl.LineColor = value;
            }
        }

        /// <summary>
        /// Subscribers are kept in onButtonDownHandler. The custom add and remove update that field
        /// without a lock, so concurrent subscriptions from several threads do not overwrite each
        /// other.
        /// </summary>
        public event _DCADBuilderEvents_OnButtonDownEventHandler OnButtonDown {
            add {
                // A snapshot of the field is taken once before the loop, and each retry reuses the
                // value CompareExchange hands back instead of rereading the field.
                _DCADBuilderEvents_OnButtonDownEventHandler h = this.onButtonDownHandler;
                _DCADBuilderEvents_OnButtonDownEventHandler a;
                do {
                    a = h;
                    // When the list is empty, Combine with a null a returns value alone, so the
                    // first subscriber becomes the whole list. Combine never changes a; it builds
                    // a new delegate.
                    _DCADBuilderEvents_OnButtonDownEventHandler e = ((_DCADBuilderEvents_OnButtonDownEventHandler)(global::System.Delegate.Combine(a, value)));
                    // The new list e is stored only if the field still equals the snapshot a. For
                    // example, if the field holds A, another thread adds B (making A+B), and this
                    // thread then tries to store A+C, CompareExchange returns A+B, the loop
                    // repeats, and A+B+C is stored.
                    h = System.Threading.Interlocked.CompareExchange(ref this.onButtonDownHandler, e, a);
                }
                while ((h != a));
            }
            // Removal uses the same retry loop, so a concurrent add or remove is never lost.
            remove {
                _DCADBuilderEvents_OnButtonDownEventHandler h = this.onButtonDownHandler;
                _DCADBuilderEvents_OnButtonDownEventHandler a;
                do {
                    a = h;
                    // Delegate.Remove takes out the last occurrence of value. If value is not
                    // subscribed, a comes back unchanged, and removing the only handler leaves
                    // null.
                    _DCADBuilderEvents_OnButtonDownEventHandler e = ((_DCADBuilderEvents_OnButtonDownEventHandler)(global::System.Delegate.Remove(a, value)));
                    h = System.Threading.Interlocked.CompareExchange(ref this.onButtonDownHandler, e, a);
                }
                while ((h != a));
            }
        }

        /// <summary>
        /// KeyPressEvent keeps its subscribers in keyPressHandler and uses the identical
        /// compare-and-swap scheme as OnButtonDown, only with its own delegate type.
        /// </summary>
        public event _DCADBuilderEvents_KeyPressEventHandler KeyPressEvent {
            add {
                _DCADBuilderEvents_KeyPressEventHandler h = this.keyPressHandler;
                _DCADBuilderEvents_KeyPressEventHandler a;
                do {
                    a = h;
                    _DCADBuilderEvents_KeyPressEventHandler e = ((_DCADBuilderEvents_KeyPressEventHandler)(global::System.Delegate.Combine(a, value)));
                    // The loop ends only when the field still held the snapshot at swap time, so
                    // the stored list always contains every handler added by threads that raced
                    // with this one.
                    h = System.Threading.Interlocked.CompareExchange(ref this.keyPressHandler, e, a);
                }
                while ((h != a));
            }
            // Removing a handler that was never added leaves keyPressHandler as it was, and the
            // loop ends after one pass.
            remove {
                _DCADBuilderEvents_KeyPressEventHandler h = this.keyPressHandler;
                _DCADBuilderEvents_KeyPressEventHandler a;
                do {
                    a = h;
                    _DCADBuilderEvents_KeyPressEventHandler e = ((_DCADBuilderEvents_KeyPressEventHandler)(global::System.Delegate.Remove(a, value)));
                    h = System.Threading.Interlocked.CompareExchange(ref this.keyPressHandler, e, a);
                }
                while ((h != a));
            }
        }

        /// <summary>
        /// KeyDownEvent stores its list in keyDownHandler, separate from the KeyPress and KeyUp
        /// fields, so subscribing to one never touches the others.
        /// </summary>
        public event _DCADBuilderEvents_KeyDownEventHandler KeyDownEvent {
            add {
                _DCADBuilderEvents_KeyDownEventHandler h = this.keyDownHandler;
                _DCADBuilderEvents_KeyDownEventHandler a;
                do {
                    a = h;
                    _DCADBuilderEvents_KeyDownEventHandler e = ((_DCADBuilderEvents_KeyDownEventHandler)(global::System.Delegate.Combine(a, value)));
                    // CompareExchange compares references, so any change by another thread, even
                    // one producing an equivalent list, makes this thread retry.
                    h = System.Threading.Interlocked.CompareExchange(ref this.keyDownHandler, e, a);
                }
                while ((h != a));
            }
            remove {
                _DCADBuilderEvents_KeyDownEventHandler h = this.keyDownHandler;
                _DCADBuilderEvents_KeyDownEventHandler a;
                do {
                    a = h;
                    _DCADBuilderEvents_KeyDownEventHandler e = ((_DCADBuilderEvents_KeyDownEventHandler)(global::System.Delegate.Remove(a, value)));
                    h = System.Threading.Interlocked.CompareExchange(ref this.keyDownHandler, e, a);
                }
                while ((h != a));
            }
        }

        /// <summary>
        /// KeyUpEvent uses keyUpHandler with the same lock-free add and remove.
        /// </summary>
        public event _DCADBuilderEvents_KeyUpEventHandler KeyUpEvent {
            add {
                _DCADBuilderEvents_KeyUpEventHandler h = this.keyUpHandler;
                _DCADBuilderEvents_KeyUpEventHandler a;
                do {
                    a = h;
                    _DCADBuilderEvents_KeyUpEventHandler e = ((_DCADBuilderEvents_KeyUpEventHandler)(global::System.Delegate.Combine(a, value)));
                    h = System.Threading.Interlocked.CompareExchange(ref this.keyUpHandler, e, a);
                }
                while ((h != a));
            }
            remove {
                _DCADBuilderEvents_KeyUpEventHandler h = this.keyUpHandler;
                _DCADBuilderEvents_KeyUpEventHandler a;
                do {
                    a = h;
                    // Remove returns a new delegate rather than changing a. An invocation list
                    // already copied by another thread keeps its handlers.
                    _DCADBuilderEvents_KeyUpEventHandler e = ((_DCADBuilderEvents_KeyUpEventHandler)(global::System.Delegate.Remove(a, value)));
                    h = System.Threading.Interlocked.CompareExchange(ref this.keyUpHandler, e, a);
                }
                while ((h != a));
            }
        }

        /// <summary>
        /// DblClick uses the standard System.EventHandler signature instead of a generated handler
        /// type, stored in DblClickHandler, with the same retry loop as the other events.
        /// </summary>
        public event System.EventHandler DblClick {
            add {
                System.EventHandler h = this.DblClickHandler;
                System.EventHandler a;
                do {
                    a = h;
                    System.EventHandler e = ((System.EventHandler)(global::System.Delegate.Combine(a, value)));
                    // If another subscriber changed DblClickHandler between the snapshot and this
                    // swap, the returned value differs from a and the combine is redone on the
                    // newer list.
                    h = System.Threading.Interlocked.CompareExchange(ref this.DblClickHandler, e, a);
                }
                while ((h != a));
            }
            remove {
                System.EventHandler h = this.DblClickHandler;
                System.EventHandler a;
                do {
                    a = h;
                    System.EventHandler e = ((System.EventHandler)(global::System.Delegate.Remove(a, value)));
                    // Removing the last remaining handler stores null in DblClickHandler, leaving
                    // the event with no subscribers.
                    h = System.Threading.Interlocked.CompareExchange(ref this.DblClickHandler, e, a);
                }
                while ((h != a));
            }
        }
    }
}
