/*
 * Builds per-trade material line items for a door or window from a positional property array,
 * searches a list for an item whose seven text fields all match, and picks which straight edge of
 * an outline a two-point segment runs along. The line-item builder walks the property array once
 * and reads each slot's meaning from its position. Each trade's 工種名称 slot creates that trade's
 * entries, and the trade's later slots fill one field at a time on those entries, matched by
 * position. indexOfBuzaiAry is a plain first-match search over one such list. getCordinatesNo
 * compares the segment with each outline edge, first by direction and then by six point-to-line
 * distance probes, and keeps the nearest edge that qualifies. All three methods catch any
 * exception, print its message to the console and return what they have so far.
 */
namespace ZENSARA
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public partial class Elements
    {
        #region 建具部材TypeAryと建具部材名称Ary取得処理
        /// <summary>
        /// Returns six lists of line items in a fixed trade order: 0 建具, 1 塗装, 2 ガラス, 3 モルタル, 4
        /// コーキング, 5 金物. It returns null when propertyBuzaiAry is null. Slot i of propertyBuzaiAry
        /// is read as (propertyIndexBuzai)i, so the caller must lay out the array in enum order.
        /// Slots whose index has no case below are ignored.
        /// </summary>
        private List<buzaiData>[] getBuzaiOpeningAry(string styleName, string name, PropertyBuzai[] propertyBuzaiAry)
        {
            // Stays null when there is no property array, and null is then what the caller gets
            // back, so callers must check for null before indexing the six lists.
            List<buzaiData>[] returnBuzaiDataKubunAry = null;

            if (propertyBuzaiAry != null)
            {
                try
                {
                    // All six lists are allocated, and each gets an empty List, before any slot is
                    // read. Every trade index is therefore usable even when none of its slots
                    // carry values.
                    returnBuzaiDataKubunAry = new List<buzaiData>[6];
                    for (int i = 0; i < returnBuzaiDataKubunAry.Length; i++)
                        returnBuzaiDataKubunAry[i] = new List<buzaiData>();

                    bool multiYokoku = false;       //true・・複数行:明細数量単位
                    // Slots are visited in ascending index order, and that order matters. A field
                    // slot only fills entries that already exist, so a trade's 工種名称 slot must come
                    // before its other slots in the enum. If it came later, Count would still be
                    // zero when the field slot is read, and all of that field's values would be
                    // dropped.
                    for (int i = 0; i < propertyBuzaiAry.Length; i++)
                    {
                        // Slots with no values are skipped. A slot whose Property array is null
                        // throws here, and that ends the whole walk through the catch below.
                        if (propertyBuzaiAry[i].Property.Length > 0)
                        {
                            int j;
                            switch ((propertyIndexBuzai)i)
                            {
                                // Each non-empty value creates one joinery entry, passing the
                                // value as the first constructor argument and empty strings for
                                // the other six. Null and empty values create nothing. The number
                                // of entries made here caps how many values every later joinery
                                // slot can place.
                                case propertyIndexBuzai.建具_工種名称:
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (property_.Value != null && property_.Value != "" && multiYokoku == false)
                                            returnBuzaiDataKubunAry[0].Add(new buzaiData(property_.Value, "", "", "", "", "", ""));
                                    }
                                    break;
                                case propertyIndexBuzai.建具_工事区分:
                                    // j is the index of the next joinery entry waiting for a 工事区分
                                    // value. It is reset for every slot, so each field is matched
                                    // from entry 0.
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        // Filling stops once every existing entry has a value for
                                        // this field. Surplus values are dropped; they never
                                        // create new entries.
                                        if (j >= returnBuzaiDataKubunAry[0].Count)
                                            break;
                                        // j advances only on a non-empty value, so blank values
                                        // are skipped without using up an entry. Example: with two
                                        // entries and the values null, "A", "", "B", "C", entry 0
                                        // gets "A", entry 1 gets "B", and "C" is ignored.
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            // An entry that receives no value keeps the empty
                                            // string the constructor gave it.
                                            returnBuzaiDataKubunAry[0][j].Name2 = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                // The 記号 values go into Standard1, using the same positional
                                // pairing, so the n-th non-empty value lands on the n-th joinery
                                // entry.
                                case propertyIndexBuzai.建具_記号:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[0].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[0][j].Standard1 = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                // The 指示書規格 values fill Standard2 in entry order. A blank in the
                                // middle shifts every later value up by one entry instead of
                                // leaving a gap.
                                case propertyIndexBuzai.建具_指示書規格:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[0].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[0][j].Standard2 = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                // Units are paired by count of non-empty values, not by any key.
                                // If one entry's unit is left blank, the units of the entries
                                // after it move up one place.
                                case propertyIndexBuzai.建具_明細数量単位:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[0].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[0][j].Unit = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                // The 種目名称 values fill ItemName, stopping at the number of joinery
                                // entries.
                                case propertyIndexBuzai.建具_種目名称:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[0].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[0][j].ItemName = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                // The 細目名称 values fill ParticularsName. This is the last joinery
                                // field set here, and only the fallback and the Name1 clearing
                                // after the loop touch list 0 after it.
                                case propertyIndexBuzai.建具_細目名称:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[0].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[0][j].ParticularsName = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                // Painting entries are created into list 1 in the same way as
                                // joinery entries. Unlike list 0, this list can stay empty,
                                // because only the joinery list gets a fallback entry after the
                                // loop.
                                case propertyIndexBuzai.塗装_工種名称:
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (property_.Value != null && property_.Value != "")
                                            returnBuzaiDataKubunAry[1].Add(new buzaiData(property_.Value, "", "", "", "", "", ""));
                                    }
                                    break;
                                // Painting field slots follow the joinery rule: the n-th non-empty
                                // value goes to the n-th entry of list 1, and extra values are
                                // dropped.
                                case propertyIndexBuzai.塗装_工事区分:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[1].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[1][j].Name2 = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                // Painting Standard1 values are placed the same way, bounded by
                                // the number of painting entries.
                                case propertyIndexBuzai.塗装_記号:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[1].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[1][j].Standard1 = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                case propertyIndexBuzai.塗装_指示書規格:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[1].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[1][j].Standard2 = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                // Painting units pair with painting entries by position.
                                case propertyIndexBuzai.塗装_明細数量単位:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[1].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[1][j].Unit = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                case propertyIndexBuzai.塗装_種目名称:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[1].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[1][j].ItemName = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                // The painting ParticularsName values complete list 1. Entries
                                // with fewer supplied fields keep empty strings in the rest.
                                case propertyIndexBuzai.塗装_細目名称:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[1].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[1][j].ParticularsName = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                // Glass entries go into list 2, one per non-empty value of this
                                // slot.
                                case propertyIndexBuzai.ガラス_工種名称:
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (property_.Value != null && property_.Value != "")
                                            returnBuzaiDataKubunAry[2].Add(new buzaiData(property_.Value, "", "", "", "", "", ""));
                                    }
                                    break;
                                // Glass field slots only fill entries already made by the glass
                                // 工種名称 slot. They do nothing when that slot was empty.
                                case propertyIndexBuzai.ガラス_工事区分:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[2].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[2][j].Name2 = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                case propertyIndexBuzai.ガラス_記号:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[2].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[2][j].Standard1 = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                case propertyIndexBuzai.ガラス_指示書規格:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[2].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[2][j].Standard2 = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                // Glass units are matched by position against list 2.
                                case propertyIndexBuzai.ガラス_明細数量単位:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[2].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[2][j].Unit = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                case propertyIndexBuzai.ガラス_種目名称:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[2].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[2][j].ItemName = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                case propertyIndexBuzai.ガラス_細目名称:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[2].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[2][j].ParticularsName = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                // Mortar entries go into list 3, one per non-empty value.
                                case propertyIndexBuzai.モルタル_工種名称:
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (property_.Value != null && property_.Value != "")
                                            returnBuzaiDataKubunAry[3].Add(new buzaiData(property_.Value, "", "", "", "", "", ""));
                                    }
                                    break;
                                // Mortar fields fill list 3 by position, with the same cap at the
                                // number of existing entries.
                                case propertyIndexBuzai.モルタル_工事区分:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[3].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[3][j].Name2 = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                case propertyIndexBuzai.モルタル_記号:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[3].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[3][j].Standard1 = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                case propertyIndexBuzai.モルタル_指示書規格:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[3].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[3][j].Standard2 = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                // Mortar units pair with mortar entries in order of non-empty
                                // values.
                                case propertyIndexBuzai.モルタル_明細数量単位:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[3].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[3][j].Unit = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                case propertyIndexBuzai.モルタル_種目名称:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[3].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[3][j].ItemName = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                case propertyIndexBuzai.モルタル_細目名称:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[3].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[3][j].ParticularsName = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                // Caulking entries go into list 4, one per non-empty value.
                                case propertyIndexBuzai.コーキング_工種名称:
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (property_.Value != null && property_.Value != "")
                                            returnBuzaiDataKubunAry[4].Add(new buzaiData(property_.Value, "", "", "", "", "", ""));
                                    }
                                    break;
                                // Caulking field slots fill list 4 positionally and stop when its
                                // entries run out.
                                case propertyIndexBuzai.コーキング_工事区分:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[4].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[4][j].Name2 = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                case propertyIndexBuzai.コーキング_記号:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[4].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[4][j].Standard1 = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                case propertyIndexBuzai.コーキング_指示書規格:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[4].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[4][j].Standard2 = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                // Caulking units are matched by position against list 4.
                                case propertyIndexBuzai.コーキング_明細数量単位:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[4].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[4][j].Unit = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                case propertyIndexBuzai.コーキング_種目名称:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[4].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[4][j].ItemName = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                case propertyIndexBuzai.コーキング_細目名称:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[4].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[4][j].ParticularsName = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                // Hardware entries go into list 5, one per non-empty value.
                                case propertyIndexBuzai.金物_工種名称:
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (property_.Value != null && property_.Value != "")
                                            returnBuzaiDataKubunAry[5].Add(new buzaiData(property_.Value, "", "", "", "", "", ""));
                                    }
                                    break;
                                // Hardware field slots fill list 5 positionally, stopping at its
                                // entry count.
                                case propertyIndexBuzai.金物_工事区分:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[5].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[5][j].Name2 = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                case propertyIndexBuzai.金物_記号:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[5].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[5][j].Standard1 = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                case propertyIndexBuzai.金物_指示書規格:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[5].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[5][j].Standard2 = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                // Hardware units pair with hardware entries in order.
                                case propertyIndexBuzai.金物_明細数量単位:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[5].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[5][j].Unit = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                case propertyIndexBuzai.金物_種目名称:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[5].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[5][j].ItemName = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                // The hardware ParticularsName values are the last case handled.
                                // Any later enum slot falls to default.
                                case propertyIndexBuzai.金物_細目名称:
                                    j = 0;
                                    foreach (PropertyString property_ in propertyBuzaiAry[i].Property)
                                    {
                                        if (j >= returnBuzaiDataKubunAry[5].Count)
                                            break;
                                        if (property_.Value != null && property_.Value != "")
                                        {
                                            returnBuzaiDataKubunAry[5][j].ParticularsName = property_.Value;
                                            j++;
                                        }
                                    }
                                    break;
                                // Slot indexes without a case leave all six lists untouched.
                                default:
                                    break;
                            }
                        }
                    }
                    // After all slots are read, the joinery list gets at least one entry. With no
                    // 工種名称 values, a single entry is made from name with every other field empty.
                    // Callers can then always read list 0, item 0, unless an exception stopped the
                    // walk before this point.
                    if (returnBuzaiDataKubunAry[0].Count < 1)
                        returnBuzaiDataKubunAry[0].Add(new buzaiData(name, "", "", "", "", "", ""));
                    else
                    {
                        // When there are several joinery entries, every entry from index 1 on gets
                        // an empty Name1, and entry 0 keeps its own.
                        for (int i = 1; i < returnBuzaiDataKubunAry[0].Count; i++)
                            returnBuzaiDataKubunAry[0][i].Name1 = "";
                    }
                }
                catch (Exception e)
                {
                    // The exception is only printed. The array is still returned with whatever
                    // entries and fields were set before the failure.
                    Console.WriteLine(e.Message);
                }
            }

            return returnBuzaiDataKubunAry;
        }

        /// <summary>
        /// Linear search that returns the index of the first entry whose seven text fields all
        /// equal those of targetBuzaiData, or -1 when none does. It compares with string ==, so the
        /// match is ordinal and case-sensitive, and null matches only null, not the empty string.
        /// With duplicates in the list, the lowest index is returned.
        /// </summary>
        private int indexOfBuzaiAry(List<buzaiData> buzaiDataAry, buzaiData targetBuzaiData)
        {
            // The result stays -1 for an empty list. It is also -1 when the list, or the target of
            // a non-empty list, is null, because the resulting exception is caught and printed.
            int index = -1;
            try
            {
                for (int i = 0; i < buzaiDataAry.Count; i++)
                {
                    // All seven fields must match. A difference in any one of them, including
                    // trailing spaces, makes the entry a non-match.
                    if (buzaiDataAry[i].Name1 == targetBuzaiData.Name1 &&
                        buzaiDataAry[i].Name2 == targetBuzaiData.Name2 &&
                        buzaiDataAry[i].Standard1 == targetBuzaiData.Standard1 &&
                        buzaiDataAry[i].Standard2 == targetBuzaiData.Standard2 &&
                        buzaiDataAry[i].Unit == targetBuzaiData.Unit &&
                        buzaiDataAry[i].ItemName == targetBuzaiData.ItemName &&
                        buzaiDataAry[i].ParticularsName == targetBuzaiData.ParticularsName)
                    {
                        index = i;
                        // Stopping at the first hit keeps the earliest matching index.
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return index;
        }
        #endregion

        /// <summary>
        /// Returns the number of the outline edge that the two-point segment lineCordinates lies
        /// along, or 0 when no edge qualifies. Edges are consecutive point pairs of polyCordinates,
        /// with no closing pair from the last point back to the first. The edge number counts the
        /// points with Arc 0 up to and including the edge's start, so an edge starting at a
        /// non-zero Arc point shares the number of the straight edge before it. thick sets the
        /// allowed offset between segment and edge. A thick below double.Epsilon, including a
        /// negative one, turns the offset check off.
        /// </summary>
        private int getCordinatesNo(PolyPoints polyCordinates, PolyPoints lineCordinates, double thick)
        {
            // 0 is both the no-match result and the "nothing chosen yet" flag tested as index == 0
            // throughout. A chosen edge is always above 0 because curNo > 0 is required below.
            int index = 0;
            try
            {
                // Only the first two points of lineCordinates are used. A null line, or one with
                // fewer than two points, returns 0 without looking at the outline. polyCordinates
                // is not checked here; if it is null the call throws, the exception is caught, and
                // 0 is returned.
                if (lineCordinates != null && lineCordinates.PointAry != null && lineCordinates.PointAry.Length > 1)
                {
                    // Offset distance of the edge chosen so far. It is only set when index is
                    // assigned.
                    double minLength = 0;
                    // The allowed offset is half the thickness plus ten percent. Example: thick
                    // 200 gives 200 / 2 * 1.1 = 110, so a probe passes when its point lies less
                    // than 110 units from its foot.
                    double targetLen = thick / 2 * 1.1;
                    double vx0 = lineCordinates.PointAry[1].X - lineCordinates.PointAry[0].X;
                    double vy0 = lineCordinates.PointAry[1].Y - lineCordinates.PointAry[0].Y;
                    double lengthtemp = CADCalc.MtDist(0, 0, vx0, vy0);
                    // A zero-length segment is left as the zero vector. Every later dot product is
                    // then 0, the parallel test never passes, and the result is 0.
                    if (lengthtemp > double.Epsilon)
                    {
                        vx0 = vx0 / lengthtemp;
                        vy0 = vy0 / lengthtemp;
                    }
                    // Running edge number. It grows only at points whose Arc is 0. Example: Arc
                    // values 0, 1, 0 give edge 0 the number 1, edge 1 also the number 1, and edge
                    // 2 the number 2. When the outline starts with non-zero Arc points, the edges
                    // before the first straight point get number 0 and can never be returned.
                    int index2 = 0;
                    for (int i = 0; i < polyCordinates.PointAry.Length - 1; i++)
                    {
                        if (polyCordinates.PointAry[i].Arc == 0)
                            index2++;
                        double vx = polyCordinates.PointAry[i + 1].X - polyCordinates.PointAry[i].X;
                        double vy = polyCordinates.PointAry[i + 1].Y - polyCordinates.PointAry[i].Y;
                        lengthtemp = CADCalc.MtDist(0, 0, vx, vy);
                        // A zero-length edge, such as a repeated point, keeps a zero vector and so
                        // fails the parallel test below.
                        if (lengthtemp > double.Epsilon)
                        {
                            vx = vx / lengthtemp;
                            vy = vy / lengthtemp;
                        }

                        // An absolute dot product of the unit directions above 0.9 accepts edges
                        // within about 25.8 degrees of the segment, since acos(0.9) is about 25.84
                        // degrees. Either direction passes because of Math.Abs. Edges at larger
                        // angles skip all six probes.
                        if (Math.Abs(CADCalc.MtVectInn(vx0, vy0, vx, vy)) > 0.9)
                        {
                            // Points collected for this edge only; the lists start empty for each
                            // edge. At least two distinct points must be collected for the edge to
                            // qualify, so a single point of contact is not enough.
                            List<double> valuex = new List<double>();
                            List<double> valuey = new List<double>();
                            // curNo stays -1 unless some probe on this edge passes, and -1 fails
                            // the curNo > 0 test at the end.
                            int curNo = -1;
                            double curLength = 0;
                            // Probe 1 of 6 tests the segment's first point against the edge.
                            // Probes 1, 2 and 5 test segment points against the edge, and probes
                            // 3, 4 and 6 test edge points against the segment, so overlap can be
                            // found whichever of the two is longer.
                            CADCalc.MtFootLineReturn mtFootLine = CADCalc.MtFootLine(polyCordinates.PointAry[i].X, polyCordinates.PointAry[i].Y, polyCordinates.PointAry[i + 1].X, polyCordinates.PointAry[i + 1].Y, lineCordinates.PointAry[0].X, lineCordinates.PointAry[0].Y);
                            // A probe only counts when MtFootLine reports Return 0. Any other
                            // value skips the probe completely, and it records nothing.
                            if (mtFootLine.Return == 0)
                            {
                                lengthtemp = CADCalc.MtDist(lineCordinates.PointAry[0].X, lineCordinates.PointAry[0].Y, mtFootLine.X, mtFootLine.Y);
                                // The distance between the probed point and its foot must be under
                                // targetLen. When thick is effectively zero, any distance passes.
                                if (lengthtemp < targetLen || thick < double.Epsilon)
                                {
                                    // While no edge has been chosen (index is 0), every passing
                                    // probe overwrites curLength, so curLength ends as the
                                    // distance of the last passing probe. Once an edge is chosen,
                                    // only probes closer than minLength update curNo and
                                    // curLength.
                                    if (index == 0 || lengthtemp < minLength)
                                    {
                                        curNo = index2;
                                        curLength = lengthtemp;
                                    }
                                    bool flag = false;
                                    // The duplicate check compares the recorded points with this
                                    // probe's foot, and treats a point within 0.1 units in both x
                                    // and y as the same.
                                    for (int p = 0; p < valuex.Count(); p++)
                                    {
                                        if (Math.Abs(valuex[p] - mtFootLine.X) < 0.1 && Math.Abs(valuey[p] - mtFootLine.Y) < 0.1)
                                        {
                                            flag = true;
                                            break;
                                        }
                                    }
                                    if (flag == false)
                                    {
                                        // This probe records the segment point itself, not its
                                        // foot on the edge.
                                        valuex.Add(lineCordinates.PointAry[0].X);
                                        valuey.Add(lineCordinates.PointAry[0].Y);
                                    }
                                }
                            }
                            // Probe 2 tests the segment's second point against the edge, handled
                            // exactly like probe 1, and records that point.
                            mtFootLine = CADCalc.MtFootLine(polyCordinates.PointAry[i].X, polyCordinates.PointAry[i].Y, polyCordinates.PointAry[i + 1].X, polyCordinates.PointAry[i + 1].Y, lineCordinates.PointAry[1].X, lineCordinates.PointAry[1].Y);
                            if (mtFootLine.Return == 0)
                            {
                                lengthtemp = CADCalc.MtDist(lineCordinates.PointAry[1].X, lineCordinates.PointAry[1].Y, mtFootLine.X, mtFootLine.Y);
                                if (lengthtemp < targetLen || thick < double.Epsilon)
                                {
                                    if (index == 0 || lengthtemp < minLength)
                                    {
                                        curNo = index2;
                                        curLength = lengthtemp;
                                    }
                                    bool flag = false;
                                    for (int p = 0; p < valuex.Count(); p++)
                                    {
                                        if (Math.Abs(valuex[p] - mtFootLine.X) < 0.1 && Math.Abs(valuey[p] - mtFootLine.Y) < 0.1)
                                        {
                                            flag = true;
                                            break;
                                        }
                                    }
                                    if (flag == false)
                                    {
                                        valuex.Add(lineCordinates.PointAry[1].X);
                                        valuey.Add(lineCordinates.PointAry[1].Y);
                                    }
                                }
                            }
                            // Probe 3 tests the edge's start point against the segment. Here the
                            // foot on the segment is what gets recorded.
                            mtFootLine = CADCalc.MtFootLine(lineCordinates.PointAry[0].X, lineCordinates.PointAry[0].Y, lineCordinates.PointAry[1].X, lineCordinates.PointAry[1].Y, polyCordinates.PointAry[i].X, polyCordinates.PointAry[i].Y);
                            if (mtFootLine.Return == 0)
                            {
                                lengthtemp = CADCalc.MtDist(polyCordinates.PointAry[i].X, polyCordinates.PointAry[i].Y, mtFootLine.X, mtFootLine.Y);
                                if (lengthtemp < targetLen || thick < double.Epsilon)
                                {
                                    if (index == 0 || lengthtemp < minLength)
                                    {
                                        curNo = index2;
                                        curLength = lengthtemp;
                                    }
                                    bool flag = false;
                                    for (int p = 0; p < valuex.Count(); p++)
                                    {
                                        if (Math.Abs(valuex[p] - mtFootLine.X) < 0.1 && Math.Abs(valuey[p] - mtFootLine.Y) < 0.1)
                                        {
                                            flag = true;
                                            break;
                                        }
                                    }
                                    if (flag == false)
                                    {
                                        valuex.Add(mtFootLine.X);
                                        valuey.Add(mtFootLine.Y);
                                    }
                                }
                            }
                            // Probe 4 tests the edge's end point against the segment and also
                            // records the foot.
                            mtFootLine = CADCalc.MtFootLine(lineCordinates.PointAry[0].X, lineCordinates.PointAry[0].Y, lineCordinates.PointAry[1].X, lineCordinates.PointAry[1].Y, polyCordinates.PointAry[i + 1].X, polyCordinates.PointAry[i + 1].Y);
                            if (mtFootLine.Return == 0)
                            {
                                lengthtemp = CADCalc.MtDist(polyCordinates.PointAry[i + 1].X, polyCordinates.PointAry[i + 1].Y, mtFootLine.X, mtFootLine.Y);
                                if (lengthtemp < targetLen || thick < double.Epsilon)
                                {
                                    if (index == 0 || lengthtemp < minLength)
                                    {
                                        curNo = index2;
                                        curLength = lengthtemp;
                                    }
                                    bool flag = false;
                                    for (int p = 0; p < valuex.Count(); p++)
                                    {
                                        if (Math.Abs(valuex[p] - mtFootLine.X) < 0.1 && Math.Abs(valuey[p] - mtFootLine.Y) < 0.1)
                                        {
                                            flag = true;
                                            break;
                                        }
                                    }
                                    if (flag == false)
                                    {
                                        valuex.Add(mtFootLine.X);
                                        valuey.Add(mtFootLine.Y);
                                    }
                                }
                            }
                            // Probe 5 tests the segment's midpoint against the edge and records
                            // the midpoint itself.
                            double x = (lineCordinates.PointAry[0].X + lineCordinates.PointAry[1].X) / 2.0;
                            double y = (lineCordinates.PointAry[0].Y + lineCordinates.PointAry[1].Y) / 2.0;
                            mtFootLine = CADCalc.MtFootLine(polyCordinates.PointAry[i].X, polyCordinates.PointAry[i].Y, polyCordinates.PointAry[i + 1].X, polyCordinates.PointAry[i + 1].Y, x, y);
                            if (mtFootLine.Return == 0)
                            {
                                lengthtemp = CADCalc.MtDist(x, y, mtFootLine.X, mtFootLine.Y);
                                if (lengthtemp < targetLen || thick < double.Epsilon)
                                {
                                    if (index == 0 || lengthtemp < minLength)
                                    {
                                        curNo = index2;
                                        curLength = lengthtemp;
                                    }
                                    bool flag = false;
                                    for (int p = 0; p < valuex.Count(); p++)
                                    {
                                        if (Math.Abs(valuex[p] - mtFootLine.X) < 0.1 && Math.Abs(valuey[p] - mtFootLine.Y) < 0.1)
                                        {
                                            flag = true;
                                            break;
                                        }
                                    }
                                    if (flag == false)
                                    {
                                        valuex.Add(x);
                                        valuey.Add(y);
                                    }
                                }
                            }
                            // Probe 6 tests the edge's midpoint against the segment and records
                            // its foot on the segment.
                            x = (polyCordinates.PointAry[i].X + polyCordinates.PointAry[i + 1].X) / 2.0;
                            y = (polyCordinates.PointAry[i].Y + polyCordinates.PointAry[i + 1].Y) / 2.0;
                            mtFootLine = CADCalc.MtFootLine(lineCordinates.PointAry[0].X, lineCordinates.PointAry[0].Y, lineCordinates.PointAry[1].X, lineCordinates.PointAry[1].Y, x, y);
                            if (mtFootLine.Return == 0)
                            {
                                lengthtemp = CADCalc.MtDist(x, y, mtFootLine.X, mtFootLine.Y);
                                if (lengthtemp < targetLen || thick < double.Epsilon)
                                {
                                    if (index == 0 || lengthtemp < minLength)
                                    {
                                        curNo = index2;
                                        curLength = lengthtemp;
                                    }
                                    bool flag = false;
                                    for (int p = 0; p < valuex.Count(); p++)
                                    {
                                        if (Math.Abs(valuex[p] - mtFootLine.X) < 0.1 && Math.Abs(valuey[p] - mtFootLine.Y) < 0.1)
                                        {
                                            flag = true;
                                            break;
                                        }
                                    }
                                    if (flag == false)
                                    {
                                        valuex.Add(mtFootLine.X);
                                        valuey.Add(mtFootLine.Y);
                                    }
                                }
                            }
                            // The edge qualifies when it has at least two distinct recorded points
                            // and a positive number. Among qualifying edges the smaller curLength
                            // wins. On a tie the earlier edge is kept, because the comparison is
                            // strict.
                            if (valuex.Count() >= 2 && curNo > 0)
                            {
                                if (index == 0 || curLength < minLength)
                                {
                                    // minLength is only set here, so the per-probe checks above
                                    // always compare against the best edge found on earlier edges.
                                    index = curNo;
                                    minLength = curLength;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is printed, and the method returns the best edge found before it,
                // or 0.
                Console.WriteLine(e.Message);
            }
            return index;
        }
    }
}
