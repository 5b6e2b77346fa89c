/*
 * Forwards every read and write of these drawing-control properties to the shared activeControl field, which
 * all members use and none of them changes. Each accessor first tests activeControl for null; if it is null,
 * it throws InvalidActiveXStateException naming the property and whether a get or a set was tried.
 * Otherwise it passes the value through in one call, with no check, conversion or caching. Because
 * each property is marked DesignerSerializationVisibility.Hidden, the Windows Forms designer
 * writes none of them into generated code, so values must be set in code at run time once activeControl is
 * non-null.
 */
namespace AxCADBuilderLib
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    
    
    public partial class AxCADBuilder : AxHost
    {
        /// <summary>
        ///Gets or sets textual PropertyBox string.
        ///</summary>
        [DispId(41)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DimToleStr1
        {
            get
            {
                // The test runs on every access, not once, so a read works only if activeControl is non-null
                // at that moment. Without it, the failure would be a NullReferenceException that
                // names no property.
                if ((this.activeControl == null))
                {
                    // This literal must match the property name by hand. If the property is
                    // renamed and this string is not edited, the exception keeps naming the old
                    // property.
                    throw new AxHost.InvalidActiveXStateException("DimToleStr1", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The text comes straight from activeControl on every read and nothing is cached here. Two
                // reads can therefore differ if the control changed the value in between.
                return this.activeControl.DimToleStr1;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimToleStr1", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // A null or empty string is passed on unchanged; the wrapper neither trims it nor
                // puts a default in its place.
                this.activeControl.DimToleStr1 = value;
            }
        }

        /// <summary>
        ///Gets or sets textual PropertyBox string.
        ///</summary>
        [DispId(42)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DimToleStr2
        {
            get
            {
                if ((this.activeControl == null))
                {
                    // PropertyGet marks the exception as a failed read. The setter below passes
                    // PropertySet for the same name, so a handler can tell a failed read from a
                    // failed write.
                    throw new AxHost.InvalidActiveXStateException("DimToleStr2", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.DimToleStr2;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimToleStr2", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // This write goes only to activeControl.DimToleStr2. No wrapper code links it to
                // DimToleStr1, which keeps whatever it held.
                this.activeControl.DimToleStr2 = value;
            }
        }

        /// <summary>
        ///Gets or sets textual PropertyBox string.
        ///</summary>
        [DispId(43)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DimBeforeStr
        {
            // This getter does nothing beyond the null test and one call on activeControl. Any exception
            // other than InvalidActiveXStateException therefore comes from that call.
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimBeforeStr", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.DimBeforeStr;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimBeforeStr", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The text reaches the control exactly as given. The wrapper enforces no length or
                // format, so any such limit must be checked before this assignment.
                this.activeControl.DimBeforeStr = value;
            }
        }

        /// <summary>
        ///Gets or sets textual PropertyBox string.
        ///</summary>
        [DispId(44)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DimAfterStr
        {
            // DimAfterStr and DimBeforeStr have adjacent DispIds, 44 and 43, but share no code;
            // each reaches activeControl through its own member.
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimAfterStr", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.DimAfterStr;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimAfterStr", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The setter stores nothing in the wrapper. A later read of DimAfterStr asks activeControl
                // again rather than returning this value.
                this.activeControl.DimAfterStr = value;
            }
        }

        /// <summary>
        ///Gets or sets numeric PropertyBox string.
        ///</summary>
        [DispId(45)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short DimDecimal
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimDecimal", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The result is a 16-bit short, not text, so it always lies between -32768 and
                // 32767.
                return this.activeControl.DimDecimal;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimDecimal", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // A caller holding an int must cast it. In an unchecked context (short)40000 wraps
                // to -25536, and that wrapped number is what reaches activeControl, because no range test
                // happens here.
                this.activeControl.DimDecimal = value;
            }
        }

        /// <summary>
        ///Gets or sets numeric PropertyBox string.
        ///</summary>
        [DispId(46)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short DimRndType
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimRndType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The short is returned as the control reports it. No code here maps numbers to
                // named choices, so callers compare raw values.
                return this.activeControl.DimRndType;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimRndType", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Any short, including zero or a negative number, is forwarded; whether the
                // control accepts it is decided inside the call on activeControl.
                this.activeControl.DimRndType = value;
            }
        }

        /// <summary>
        ///Gets or sets numeric PropertyBox string.
        ///</summary>
        [DispId(47)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int DimTextDist
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimTextDist", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Unlike the short-typed members around it, this value is a 32-bit int. It spans
                // -2147483648 to 2147483647 and needs no cast from ordinary int arithmetic.
                return this.activeControl.DimTextDist;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimTextDist", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Zero and negative distances pass through unchecked. Any rejection would come
                // from the call on activeControl, not from this wrapper.
                this.activeControl.DimTextDist = value;
            }
        }

        /// <summary>
        ///Gets or sets numeric PropertyBox string.
        ///</summary>
        [DispId(48)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short DimTextSepType
        {
            get
            {
                // Testing before the dereference keeps this failure an
                // InvalidActiveXStateException. Callers can catch that type apart from errors
                // raised inside the control.
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimTextSepType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.DimTextSepType;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimTextSepType", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value is a short, so an enum or int held by the caller must be cast
                // explicitly before it is assigned here.
                this.activeControl.DimTextSepType = value;
            }
        }

        /// <summary>
        ///Gets or sets boolean PropertyBox.
        ///</summary>
        [DispId(49)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool DimZeroSup
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimZeroSup", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The result is a plain bool with exactly two states. The wrapper adds no third
                // "not set" state before the control has been configured.
                return this.activeControl.DimZeroSup;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimZeroSup", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Setting the same value twice makes two calls on activeControl; the wrapper does not skip a
                // write when the value is unchanged.
                this.activeControl.DimZeroSup = value;
            }
        }

        /// <summary>
        ///Gets or sets boolean PropertyBox.
        ///</summary>
        [DispId(50)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool DimRadiusMark
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimRadiusMark", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.DimRadiusMark;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    // The setter has its own null test. A write made before activeControl exists throws with
                    // PropertySet; it is not saved and applied later.
                    throw new AxHost.InvalidActiveXStateException("DimRadiusMark", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.DimRadiusMark = value;
            }
        }

        /// <summary>
        ///Gets or sets boolean PropertyBox.
        ///</summary>
        [DispId(51)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool DimDiameterMark
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimDiameterMark", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.DimDiameterMark;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimDiameterMark", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // DimRadiusMark, DimDiameterMark and DimFilletMark are written independently.
                // Setting one leaves the other two as activeControl holds them.
                this.activeControl.DimDiameterMark = value;
            }
        }

        /// <summary>
        ///Gets or sets boolean PropertyBox.
        ///</summary>
        [DispId(52)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool DimFilletMark
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimFilletMark", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The result is not remembered, so a loop that reads this flag makes one call on
                // activeControl per pass. Keep it in a local when reading it repeatedly.
                return this.activeControl.DimFilletMark;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimFilletMark", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.DimFilletMark = value;
            }
        }

        /// <summary>
        ///Gets or sets numeric PropertyBox string.
        ///</summary>
        [DispId(53)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short DimAngleMode
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimAngleMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The mode is read as a short straight from activeControl. The wrapper defines no set of
                // allowed values.
                return this.activeControl.DimAngleMode;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimAngleMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The assignment is the only step after the null test, so the control holds the
                // new mode as soon as this call returns without throwing.
                this.activeControl.DimAngleMode = value;
            }
        }

        /// <summary>
        ///Gets or sets the line color.
        ///</summary>
        [DispId(54)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short DimArrowColor
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimArrowColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The color comes back as a short, not a System.Drawing.Color. No conversion is
                // done, so callers must treat it as the control's own number.
                return this.activeControl.DimArrowColor;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimArrowColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // To pass a System.Drawing.Color, the caller must first turn it into the control's
                // short value; the wrapper does not do that mapping.
                this.activeControl.DimArrowColor = value;
            }
        }

        /// <summary>
        ///Gets or sets the line type.
        ///</summary>
        [DispId(55)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short DimArrowLnType
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimArrowLnType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The line type is a short read directly from activeControl. Reading it has no side effect
                // in the wrapper.
                return this.activeControl.DimArrowLnType;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimArrowLnType", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.DimArrowLnType = value;
            }
        }

        /// <summary>
        ///Gets or sets the line width.
        ///</summary>
        [DispId(56)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short DimArrowLnWidth
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimArrowLnWidth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The width is a short, so widths over 32767 cannot be expressed through this
                // property.
                return this.activeControl.DimArrowLnWidth;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimArrowLnWidth", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The arrow width is written on its own. The color and line type above are
                // separate properties and stay as they were.
                this.activeControl.DimArrowLnWidth = value;
            }
        }

        /// <summary>
        ///Gets or sets numeric PropertyBox string.
        ///</summary>
        [DispId(57)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short DimArrowType
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimArrowType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.DimArrowType;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimArrowType", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The arrow type is forwarded as a raw short. No table of types exists in this
                // code to check it against.
                this.activeControl.DimArrowType = value;
            }
        }

        /// <summary>
        ///Gets or sets numeric PropertyBox string.
        ///</summary>
        [DispId(58)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int DimArrowSize
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimArrowSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // DimArrowSize uses int, while the other arrow properties use short. Values above
                // 32767 fit here but would not fit DimArrowLnWidth.
                return this.activeControl.DimArrowSize;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimArrowSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // A size of zero or below is forwarded like any other int; the wrapper does not
                // clamp it.
                this.activeControl.DimArrowSize = value;
            }
        }

        /// <summary>
        ///Gets or sets the line color.
        ///</summary>
        [DispId(59)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short DimSlineColor
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimSlineColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The same short color form as DimArrowColor, but read from a separate member of
                // activeControl, so the two colors can differ.
                return this.activeControl.DimSlineColor;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimSlineColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.DimSlineColor = value;
            }
        }

        /// <summary>
        ///Gets or sets the line type.
        ///</summary>
        [DispId(60)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short DimSlineLnType
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimSlineLnType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.activeControl.DimSlineLnType;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimSlineLnType", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The line type is passed unchanged; the exception above is thrown only when activeControl
                // is null, never for the value itself.
                this.activeControl.DimSlineLnType = value;
            }
        }

        /// <summary>
        ///Gets or sets the line width.
        ///</summary>
        [DispId(61)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short DimSlineLnWidth
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimSlineLnWidth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The width is a 16-bit short, read fresh from activeControl on each access.
                return this.activeControl.DimSlineLnWidth;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimSlineLnWidth", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.DimSlineLnWidth = value;
            }
        }

        /// <summary>
        ///Gets or sets numeric PropertyBox string.
        ///</summary>
        [DispId(62)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int DimSlineDist
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimSlineDist", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The distance is a 32-bit int. Unlike the short-typed line widths, a caller's int
                // needs no cast.
                return this.activeControl.DimSlineDist;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimSlineDist", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Negative or very large distances pass straight to activeControl. Any limit lives in the
                // control, not here.
                this.activeControl.DimSlineDist = value;
            }
        }

        /// <summary>
        ///Gets or sets numeric PropertyBox string.
        ///</summary>
        [DispId(63)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int DimSlineOver
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimSlineOver", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The value is an int read without caching; read it again after a write to see
                // what the control actually kept.
                return this.activeControl.DimSlineOver;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimSlineOver", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.DimSlineOver = value;
            }
        }

        /// <summary>
        ///Gets or sets numeric PropertyBox string.
        ///</summary>
        [DispId(64)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int DimTextWidth
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimTextWidth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The width is read as an int with no unit conversion in the wrapper.
                return this.activeControl.DimTextWidth;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimTextWidth", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Zero or negative widths are forwarded unchanged; the assignment is the setter's
                // only effect.
                this.activeControl.DimTextWidth = value;
            }
        }

        /// <summary>
        ///Gets or sets boolean PropertyBox.
        ///</summary>
        [DispId(65)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool DrawLock
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DrawLock", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The flag is read live from activeControl. Code that checks it before a drawing step sees
                // the control's current state, not one stored by this wrapper.
                return this.activeControl.DrawLock;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DrawLock", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The wrapper only stores the flag on the control; no code here refuses other
                // property writes while it is true.
                this.activeControl.DrawLock = value;
            }
        }

        /// <summary>
        ///Gets or sets textual PropertyBox string.
        ///</summary>
        [DispId(66)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ColorPallets
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ColorPallets", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The palette data travels as one string. The wrapper neither splits nor parses
                // it, so its layout is defined only by the control.
                return this.activeControl.ColorPallets;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ColorPallets", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The whole string replaces the control's value in one call. There is no way here
                // to change part of it without passing the full text.
                this.activeControl.ColorPallets = value;
            }
        }

        /// <summary>
        ///Gets or sets the line color.
        ///</summary>
        [DispId(67)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short DrawAreaColor
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DrawAreaColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The background color is a short, like the arrow and extension-line colors, and
                // gets the same lack of conversion.
                return this.activeControl.DrawAreaColor;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DrawAreaColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.DrawAreaColor = value;
            }
        }

        /// <summary>
        ///Gets or sets textual PropertyBox string.
        ///</summary>
        [DispId(68)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string PrintLineWidths
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PrintLineWidths", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The line widths come back as a single string, not a numeric array. Callers must
                // parse the text themselves.
                return this.activeControl.PrintLineWidths;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PrintLineWidths", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The string is forwarded unchanged, so a malformed list is caught, if at all,
                // only inside the call on activeControl.
                this.activeControl.PrintLineWidths = value;
            }
        }

        /// <summary>
        ///Gets or sets the CursorType property.
        ///</summary>
        [DispId(194)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short CursorType
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CursorType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The cursor setting is a short read straight from activeControl. Nothing links it to
                // CursorFree, which is read separately.
                return this.activeControl.CursorType;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CursorType", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.CursorType = value;
            }
        }

        /// <summary>
        ///Gets or sets the GridSize property.
        ///</summary>
        [DispId(195)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short GridSize
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("GridSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The grid size is a short, so it cannot exceed 32767 through this property.
                return this.activeControl.GridSize;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("GridSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Zero or a negative size is forwarded like any other short; the wrapper adds no
                // check.
                this.activeControl.GridSize = value;
            }
        }

        /// <summary>
        ///Gets or sets the AutoSnap property.
        ///</summary>
        [DispId(204)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AutoSnap
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AutoSnap", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The snapping flag comes back as a bool on each read, with no value kept in the
                // wrapper.
                return this.activeControl.AutoSnap;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AutoSnap", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.AutoSnap = value;
            }
        }

        /// <summary>
        ///Gets or sets the SelectMode property.
        ///</summary>
        [DispId(205)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short SelectMode
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SelectMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The selection mode is a raw short from activeControl. Its meaning is not defined in this
                // code.
                return this.activeControl.SelectMode;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SelectMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // SelectMode and SelectType are set by separate calls; changing one does not
                // change the other in this wrapper.
                this.activeControl.SelectMode = value;
            }
        }

        /// <summary>
        ///Gets or sets the PointSize property.
        ///</summary>
        [DispId(211)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short PointSize
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PointSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The point size is a 16-bit short, read fresh on each access.
                return this.activeControl.PointSize;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PointSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.PointSize = value;
            }
        }

        /// <summary>
        ///Gets or sets the SelectType property.
        ///</summary>
        [DispId(233)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short SelectType
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SelectType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The value is read independently of SelectMode, even though both are short
                // selection settings.
                return this.activeControl.SelectType;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SelectType", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.SelectType = value;
            }
        }

        /// <summary>
        ///Gets or sets the RubberWidth property.
        ///</summary>
        [DispId(235)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short RubberWidth
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("RubberWidth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The width is a short from activeControl, with no scaling applied here.
                return this.activeControl.RubberWidth;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("RubberWidth", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.RubberWidth = value;
            }
        }

        /// <summary>
        ///Gets or sets the UndoCount property.
        ///</summary>
        [DispId(263)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int UndoCount
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("UndoCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The undo setting is an int, the only 32-bit integer outside the dimension group
                // and the text width.
                return this.activeControl.UndoCount;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("UndoCount", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Zero and negative counts are forwarded unchanged. Any rule about their meaning
                // belongs to the control, not this wrapper.
                this.activeControl.UndoCount = value;
            }
        }

        /// <summary>
        ///Gets or sets the CursorFree property.
        ///</summary>
        [DispId(271)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short CursorFree
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CursorFree", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Despite the name, this is a short, not a bool, so callers compare it as a
                // number.
                return this.activeControl.CursorFree;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CursorFree", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.activeControl.CursorFree = value;
            }
        }

        /// <summary>
        ///Gets or sets numeric PropertyBox string.
        ///</summary>
        [DispId(273)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double DimAngle
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimAngle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The angle is a double read straight from activeControl, with no unit conversion in the
                // wrapper.
                return this.activeControl.DimAngle;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DimAngle", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // NaN and infinities are forwarded, since the setter tests only activeControl, not the
                // value.
                this.activeControl.DimAngle = value;
            }
        }

        /// <summary>
        ///Gets or sets boolean PropertyBox.
        ///</summary>
        [DispId(274)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool PrintWidthAutoScale
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PrintWidthAutoScale", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The scaling flag is a bool read live. PrintLineWidths stays a separate string
                // that this flag does not change in the wrapper.
                return this.activeControl.PrintWidthAutoScale;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PrintWidthAutoScale", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Writing the flag leaves PrintLineWidths and LineWidthSizes as they were, since
                // each is forwarded by its own setter.
                this.activeControl.PrintWidthAutoScale = value;
            }
        }

        /// <summary>
        ///Gets or sets textual PropertyBox string.
        ///</summary>
        [DispId(275)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string LineWidthSizes
        {
            get
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("LineWidthSizes", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The sizes come back as one string, like PrintLineWidths. Callers must parse the
                // text to get separate numbers.
                return this.activeControl.LineWidthSizes;
            }
            set
            {
                if ((this.activeControl == null))
                {
                    throw new AxHost.InvalidActiveXStateException("LineWidthSizes", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The whole string is handed to activeControl in one assignment. Like every setter here, it
                // runs only after the null test confirms activeControl exists.
                this.activeControl.LineWidthSizes = value;
            }
        }
    }
}
