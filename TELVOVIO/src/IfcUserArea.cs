/*
 * The user areas of a model's drawing in the CAD control: IfcFileIO and stbFileIO write them,
 * the main window and the 3D window read them back through IfcUserArea. Values follow one another
 * from offset 0: a short takes Const.CB.UAREA.UAINT bytes, a double UADBL, a string its Shift_JIS
 * bytes and a NUL.
 * - The control's user area: the storey count; per storey its name, level (FL), floor type (an
 *   index into Const.GENERAL.FLRNAME) and ID (its parts lie on layer 2 + ID); the IFC software
 *   (1 Revit, 2 ARCHICAD, 3 GLOOBE, else other) and the file's version.
 * - The user area of a part's outline, the first element of the part's group: its type
 *   (Const.SP.TYPE); its ID and IFC type; its name and IFC type; placement X, Y and end X, Y; the
 *   IFC type and ID of its coordinates; thickness, 高さ1 (upper level) and 高さ2 (lower level, both
 *   from the storey's FL), each as value, IFC type and ID; the property count and per property its
 *   name, value, IFC type and ID.
 */
using System;
using System.Collections.Generic;
using AxCADBuilderLib;
using CADBuilderLib;
using SELNORO_COMMON_LIB;
using ZENSARA;

namespace TELVOVIO
{
    /// <summary>図面のユーザーエリア（階、IFC出力ソフト、バージョン）</summary>
    public class IfcUserAreaDataCB
    {
        public short BuildingCount;
        public string[] BuildingNames = new string[0];
        public double[] BuildingHights = new double[0];
        public int[] BuildingType = new int[0];
        public short[] BuildingID = new short[0];
        public int IfcSoft;
        public string IfcVer = "";
    }

    /// <summary>部位のユーザーエリア（3D表示で使う部分）</summary>
    public class IfcUserAreaDataSp
    {
        public int Type;
        public PropertyString Hight1 = new PropertyString();
        public PropertyString Hight2 = new PropertyString();
    }

    /// <summary>部位のユーザーエリア</summary>
    public class IfcSpData : IfcUserAreaDataSp
    {
        public PropertyString ID = new PropertyString();
        public PropertyString Name = new PropertyString();
        public double[] PutX = new double[2];
        public double[] PutY = new double[2];
        public PropertyString IfcXY = new PropertyString();
        public PropertyString Thick = new PropertyString();
        public List<PropertyString> SpProperty = new List<PropertyString>();
    }

    public class IfcUserArea
    {
        /// <summary>One user area, read or written value after value from offset 0.</summary>
        private class Area
        {
            private readonly Func<int, short> _getInt;
            private readonly Func<int, double> _getDouble;
            private readonly Func<int, string> _getStr;
            private readonly Func<int, short, bool> _setInt;
            private readonly Func<int, double, bool> _setDouble;
            private readonly Func<int, string, bool> _setStr;
            private int _pos;

            public Area(AxCADBuilder cb)
            {
                _getInt = cb.GetUserAreaInt; _getDouble = cb.GetUserAreaDouble; _getStr = cb.GetUserAreaStr;
                _setInt = cb.SetUserAreaInt; _setDouble = cb.SetUserAreaDouble; _setStr = cb.SetUserAreaStr;
            }

            public Area(DrawElement ele)
            {
                _getInt = ele.GetUserAreaInt; _getDouble = ele.GetUserAreaDouble; _getStr = ele.GetUserAreaStr;
                _setInt = ele.SetUserAreaInt; _setDouble = ele.SetUserAreaDouble; _setStr = ele.SetUserAreaStr;
            }

            public short Int()
            {
                short value = _getInt(_pos);
                _pos += (short)Const.CB.UAREA.UAINT;
                return value;
            }

            public void Int(short value)
            {
                _setInt(_pos, value);
                _pos += (short)Const.CB.UAREA.UAINT;
            }

            public double Double()
            {
                double value = _getDouble(_pos);
                _pos += (short)Const.CB.UAREA.UADBL;
                return value;
            }

            public void Double(double value)
            {
                _setDouble(_pos, value);
                _pos += (short)Const.CB.UAREA.UADBL;
            }

            public string Str()
            {
                string value = _getStr(_pos);
                _pos += CB.LenB6(value) + 1;
                return value;
            }

            public void Str(string value)
            {
                _setStr(_pos, value ?? "");
                _pos += CB.LenB6(value) + 1;
            }

            // A value with its IFC type and ID.
            public PropertyString Prop()
            {
                return new PropertyString { Value = Str(), IfcTypeName = Str(), ID = Str() };
            }

            public void Prop(PropertyString value)
            {
                Str(value.Value);
                Str(value.IfcTypeName);
                Str(value.ID);
            }
        }

        /// <summary>図面のユーザーエリアを書き込む</summary>
        public bool SetUserAreaCB(AxCADBuilder cb, IfcUserAreaDataCB data)
        {
            try
            {
                Area area = new Area(cb);
                area.Int(data.BuildingCount);
                for (int i = 0; i < data.BuildingCount; i++)
                {
                    area.Str(data.BuildingNames[i]);
                    area.Double(data.BuildingHights[i]);
                    area.Int((short)data.BuildingType[i]);
                    area.Int(data.BuildingID[i]);
                }
                area.Int((short)data.IfcSoft);
                area.Str(data.IfcVer);
                return true;
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); return false; }
        }

        /// <summary>図面のユーザーエリアを読み込む</summary>
        public bool GetUserAreaCB(AxCADBuilder cb, IfcUserAreaDataCB data)
        {
            try
            {
                Area area = new Area(cb);
                data.BuildingCount = area.Int();
                data.BuildingNames = new string[data.BuildingCount];
                data.BuildingHights = new double[data.BuildingCount];
                data.BuildingType = new int[data.BuildingCount];
                data.BuildingID = new short[data.BuildingCount];
                for (int i = 0; i < data.BuildingCount; i++)
                {
                    data.BuildingNames[i] = area.Str();
                    data.BuildingHights[i] = area.Double();
                    data.BuildingType[i] = area.Int();
                    data.BuildingID[i] = area.Int();
                }
                data.IfcSoft = area.Int();
                data.IfcVer = area.Str();
                return true;
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); return false; }
        }

        /// <summary>部位のユーザーエリアを書き込む</summary>
        public bool SetSpartInf(DrawElement ele, IfcSpData data)
        {
            try
            {
                Area area = new Area(ele);
                area.Int((short)data.Type);
                area.Str(data.ID.Value);
                area.Str(data.ID.IfcTypeName);
                area.Str(data.Name.Value);
                area.Str(data.Name.IfcTypeName);
                for (int i = 0; i < 2; i++)
                {
                    area.Double(data.PutX[i]);
                    area.Double(data.PutY[i]);
                }
                area.Str(data.IfcXY.IfcTypeName);
                area.Str(data.IfcXY.ID);
                area.Prop(data.Thick);
                area.Prop(data.Hight1);
                area.Prop(data.Hight2);
                area.Int((short)data.SpProperty.Count);
                foreach (PropertyString property in data.SpProperty)
                {
                    area.Str(property.Name);
                    area.Prop(property);
                }
                return true;
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); return false; }
        }

        /// <summary>部位情報取得: the user area of the group's outline.</summary>
        public bool GetSpartInf(AxCADBuilder cb, string group, IfcSpData data)
        {
            try
            {
                DrawElements elements = (DrawElements)cb.GroupElements(group);
                if (elements.Count == 0) return false;
                Area area = new Area(elements[0]);
                data.Type = area.Int();
                data.ID = new PropertyString { Value = area.Str(), IfcTypeName = area.Str() };
                data.Name = new PropertyString { Value = area.Str(), IfcTypeName = area.Str() };
                for (int i = 0; i < 2; i++)
                {
                    data.PutX[i] = area.Double();
                    data.PutY[i] = area.Double();
                }
                data.IfcXY = new PropertyString { IfcTypeName = area.Str(), ID = area.Str() };
                data.Thick = area.Prop();
                data.Hight1 = area.Prop();
                data.Hight2 = area.Prop();
                data.SpProperty = new List<PropertyString>();
                for (int i = area.Int(); 0 < i; i--)
                {
                    string name = area.Str();
                    PropertyString property = area.Prop();
                    property.Name = name;
                    data.SpProperty.Add(property);
                }
                return true;
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); return false; }
        }

        /// <summary>部位のユーザーエリア取得（種類と高さ）</summary>
        public bool GetUserAreaSp(AxCADBuilder cb, string group, IfcUserAreaDataSp data)
        {
            IfcSpData sp = new IfcSpData();
            if (!GetSpartInf(cb, group, sp)) return false;
            data.Type = sp.Type;
            data.Hight1 = sp.Hight1;
            data.Hight2 = sp.Hight2;
            return true;
        }
    }
}
