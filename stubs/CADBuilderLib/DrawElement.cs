/*
 * Stand-in for the element objects of the CADBuilder control's interop (CADBuilderLib): one drawn
 * element of CADBuilderClass's store, and a collection of them. Members as the program calls them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CADBuilderLib
{
    public class DrawElement : UserArea
    {
        internal DrawElement(int no, short type, short layer, int tag, string group, short color)
        {
            ElmNo = no; Type = type; Layer = layer; Tag = tag; Group = group; Color = color;
            Visible = true;
        }

        public int ElmNo { get; private set; }
        public short Type { get; private set; }
        public bool Visible { get; set; }

        internal short Layer, Color;
        internal int Tag;
        internal string Group, Text;
        internal double[] Xs, Ys;
        internal short[] Arcs;
        internal double Cx, Cy, R, Sa, Ea;

        public bool GetPointData(ref double dX, ref double dY)
        {
            if (Type != CADBuilderClass.TypePoint) return false;
            dX = Xs[0]; dY = Ys[0];
            return true;
        }

        public bool GetLineData(ref double dX1, ref double dY1, ref double dX2, ref double dY2)
        {
            if (Type != CADBuilderClass.TypeLine) return false;
            dX1 = Xs[0]; dY1 = Ys[0]; dX2 = Xs[1]; dY2 = Ys[1];
            return true;
        }

        // Centre, radius, start and end angle (degrees, counter-clockwise).
        public bool GetArcData(ref double dCx, ref double dCy, ref double dR, ref double dSa, ref double dEa)
        {
            if (Type != CADBuilderClass.TypeArc && Type != CADBuilderClass.TypeCircle) return false;
            dCx = Cx; dCy = Cy; dR = R; dSa = Sa; dEa = Ea;
            return true;
        }

        // nCount gets the vertex count; the coordinates come back as double arrays when nSize holds them.
        public bool GetPolyData(ref short nCount, short nSize, ref object vdX, ref object vdY)
        {
            if (Type != CADBuilderClass.TypePoly) return false;
            return GetPoints(ref nCount, nSize, ref vdX, ref vdY);
        }

        public bool GetTextStringData(ref short nCount, short nSize, ref object vdX, ref object vdY, ref string cStr)
        {
            if (Type != CADBuilderClass.TypeTextString) return false;
            cStr = Text;
            return GetPoints(ref nCount, nSize, ref vdX, ref vdY);
        }

        private bool GetPoints(ref short nCount, short nSize, ref object vdX, ref object vdY)
        {
            nCount = (short)Xs.Length;
            if (nCount <= nSize)
            {
                vdX = Xs.Clone();
                vdY = Ys.Clone();
            }
            return true;
        }

        // Only the colour (the last value) is kept by this stand-in.
        public bool GetAttr(ref short nDisp, ref short nType, ref short nEdit, ref double dWidth, ref short nColor)
        {
            nColor = Color;
            return true;
        }

        public bool GetGroup(ref string cName)
        {
            cName = Group;
            return true;
        }

        public bool GetGroupData(ref string cName)
        {
            return GetGroup(ref cName);
        }

        public bool SetTag(int nTag)
        {
            Tag = nTag;
            return true;
        }
    }

    public class DrawElements
    {
        private readonly CADBuilderClass _owner;
        private readonly List<DrawElement> _items;

        internal DrawElements(CADBuilderClass owner, IEnumerable<DrawElement> items)
        {
            _owner = owner;
            _items = items.ToList();
        }

        public int Count { get { return _items.Count; } }

        public DrawElement this[int nIndex] { get { return _items[nIndex]; } }

        public DrawElement get__Item(int nIndex)
        {
            return _items[nIndex];
        }

        // The elements of this collection that pass the control's element mask.
        public DrawElements MaskedElements()
        {
            return new DrawElements(_owner, _items.Where(_owner.Passes));
        }
    }
}
