/*
 * Holds the building data read from one IFC file and hands it out through pairs of count and get
 * methods, one pair per element kind. The constructor first checks that four judge strings in the
 * settings are non-null. If any is null it returns before any other step runs. Otherwise it
 * creates a calcCADBuilder form, keeps that form's calcCB control, stores the path and settings,
 * and then calls readIfcFile. The accessors only read _building, _gridAry, _application and
 * _fileSchema, so they are meant to be called after construction has finished.
 */
using System.Windows.Forms;
using AxCADBuilderLib;

namespace ZENSARA
{
    public partial class Elements
    {
        // Fields
        private const string BLANK = "";
        private const string ARC_BLANK = "";
        private const double MAX_COORD = 100000.0;

        /// <summary>
        /// Supplies the four judge strings tested at the start of the constructor; the field is
        /// assigned only after that test passes.
        /// </summary>
        private ReadIfcDataSetting _readIfcDataSetting;
        private string _ifcFullPath = "";
        private string _fileSchema = "";
        private ProjectData _project;
        private ApplicationData _application;
        private PersonData _person;
        private Building _building;
        /// <summary>
        /// Grids are held on the class itself, not on a storey, so GetGridCount and GetGrid take no
        /// storey index.
        /// </summary>
        private Grid[] _gridAry;

        /// <summary>
        /// Filled from the calcForm.calcCB member in the constructor; it is left unassigned when
        /// the constructor returns early.
        /// </summary>
        private AxCADBuilderLib.AxCADBuilder _cadBuilder;

        private bool spaceBoundaryExist;



        /// <summary>
        /// Construction and reading are one step: a successfully built instance has already run
        /// readIfcFile for ifcFullPath, and iniFolderPath is passed straight through to that call.
        /// </summary>
        public Elements(string ifcFullPath, string iniFolderPath, ReadIfcDataSetting readIfcDataSetting)
        {
            // A single null among the footing-line, footing-floor, footing-pile and parapet judge
            // strings skips everything below. The caller still gets an object, but nothing tells
            // it that readIfcFile never ran.
            if (readIfcDataSetting.JudgeStringFootingLine == null ||
                readIfcDataSetting.JudgeStringFootingFloor == null ||
                readIfcDataSetting.JudgeStringFootingPile == null ||
                readIfcDataSetting.JudgeStringParapet == null)
            {
                return;
            }

            // The form is created only to reach its calcCB control, which becomes _cadBuilder for
            // the rest of the object's life.
            calcCADBuilder calcForm = new calcCADBuilder();
            this._cadBuilder = calcForm.calcCB;
            this._ifcFullPath = ifcFullPath;
            this._readIfcDataSetting = readIfcDataSetting;
            // The CAD builder, path and settings are assigned above, so all three are already in
            // place when this call runs.
            readIfcFile(ifcFullPath, iniFolderPath);
        }


        // ApplicationData
        public ApplicationData GetApplicationData()
        {
            return _application;
        }

        public string GetFileSchema()
        {
            return _fileSchema;
        }



        // Building
        public int GetBuildingStoreyCount()
        {
            // Returns 0 when BuildingStoreyAry is null. Otherwise the result is the exclusive
            // upper bound for every indexStorey argument taken by the per-storey methods below.
            if (this._building.BuildingStoreyAry != null)
            {
                return this._building.BuildingStoreyAry.Length;
            }
            return 0;
        }

        public BuildingStorey GetBuildingStorey(int indexStorey)
        {
            // Unlike the per-storey methods, this one range-checks its index and returns null
            // instead of throwing. For example, with 3 storeys, indices 0 to 2 return a storey,
            // while 3 and -1 return null.
            if (this._building.BuildingStoreyAry != null && indexStorey > -1 && indexStorey < this._building.BuildingStoreyAry.Length)
            {
                return this._building.BuildingStoreyAry[indexStorey];
            }
            return null;
        }


        // Grid
        public int GetGridCount()
        {
            if (this._gridAry != null)
            {
                return this._gridAry.Length;
            }
            return 0;
        }

        public Grid GetGrid(int index)
        {
            // Same guard as GetBuildingStorey: a null array, a negative index, or an index at or
            // above the array length all give null.
            if (this._gridAry != null && index > -1 && index < this._gridAry.Length)
            {
                return this._gridAry[index];
            }
            return null;
        }


        // Space
        public int GetSpaceCount(int indexStorey)
        {
            // Every per-storey method from here on indexes BuildingStoreyAry[indexStorey] without
            // checking it. The caller must keep indexStorey between 0 and GetBuildingStoreyCount()
            // - 1, or the array access throws; only the inner element array is null-checked.
            if (this._building.BuildingStoreyAry[indexStorey].SpaceAry != null)
            {
                return this._building.BuildingStoreyAry[indexStorey].SpaceAry.Length;
            }
            return 0;
        }

        public Space GetSpace(int indexStorey, int index)
        {
            // The element index is checked, not the storey index. For a storey with 4 spaces,
            // indices 0 to 3 return a Space, while 4 returns null.
            if (this._building.BuildingStoreyAry[indexStorey].SpaceAry != null && (index > -1 && index < this._building.BuildingStoreyAry[indexStorey].SpaceAry.Length))
            {
                return this._building.BuildingStoreyAry[indexStorey].SpaceAry[index];
            }
            return null;
        }


        // Footing
        public int GetFootingCount(int indexStorey)
        {
            // Returns 0 both for a storey whose FootingAry is null and for one whose array is
            // empty, so a count of 0 cannot tell those two cases apart.
            if (this._building.BuildingStoreyAry[indexStorey].FootingAry != null)
            {
                return this._building.BuildingStoreyAry[indexStorey].FootingAry.Length;
            }
            return 0;
        }

        public Footing GetFooting(int indexStorey, int index)
        {
            if (this._building.BuildingStoreyAry[indexStorey].FootingAry != null && index > -1 && index < this._building.BuildingStoreyAry[indexStorey].FootingAry.Length)
            {
                return this._building.BuildingStoreyAry[indexStorey].FootingAry[index];
            }
            return null;
        }

        // in case of FootingCurve --- LINE
        public int GetFootingLineCount(int indexStorey)
        {
            // FootingLineAry, FootingFloorAry and FootingPileAry are separate arrays on the
            // storey, each with its own count and get pair. Their elements are still typed
            // Footing, so an index here counts only within that one array.
            if (this._building.BuildingStoreyAry[indexStorey].FootingLineAry != null)
            {
                return this._building.BuildingStoreyAry[indexStorey].FootingLineAry.Length;
            }
            return 0;
        }

        public Footing GetFootingLine(int indexStorey, int index)
        {
            if (this._building.BuildingStoreyAry[indexStorey].FootingLineAry != null && index > -1 && index < this._building.BuildingStoreyAry[indexStorey].FootingLineAry.Length)
            {
                return this._building.BuildingStoreyAry[indexStorey].FootingLineAry[index];
            }
            return null;
        }

        // in case of FootingCurve --- FLOOR
        public int GetFootingFloorCount(int indexStorey)
        {
            if (this._building.BuildingStoreyAry[indexStorey].FootingFloorAry != null)
            {
                return this._building.BuildingStoreyAry[indexStorey].FootingFloorAry.Length;
            }
            return 0;
        }

        /// <summary>
        /// Same null and range rules as GetFootingLine, applied to FootingFloorAry.
        /// </summary>
        public Footing GetFootingFloor(int indexStorey, int index)
        {
            if (this._building.BuildingStoreyAry[indexStorey].FootingFloorAry != null && index > -1 && index < this._building.BuildingStoreyAry[indexStorey].FootingFloorAry.Length)
            {
                return this._building.BuildingStoreyAry[indexStorey].FootingFloorAry[index];
            }
            return null;
        }

        // in case of FootingCurve --- PILE
        public int GetFootingPileCount(int indexStorey)
        {
            if (this._building.BuildingStoreyAry[indexStorey].FootingPileAry != null)
            {
                return this._building.BuildingStoreyAry[indexStorey].FootingPileAry.Length;
            }
            return 0;
        }

        /// <summary>
        /// Same null and range rules again, applied to FootingPileAry.
        /// </summary>
        public Footing GetFootingPile(int indexStorey, int index)
        {
            if (this._building.BuildingStoreyAry[indexStorey].FootingPileAry != null && index > -1 && index < this._building.BuildingStoreyAry[indexStorey].FootingPileAry.Length)
            {
                return this._building.BuildingStoreyAry[indexStorey].FootingPileAry[index];
            }
            return null;
        }


        // Column
        public int GetColumnCount(int indexStorey)
        {
            // Column, beam, wall, slab, stair, door and window pairs all follow the same pattern:
            // count 0 for a null array, null for an out-of-range element index.
            if (this._building.BuildingStoreyAry[indexStorey].ColumnAry != null)
            {
                return this._building.BuildingStoreyAry[indexStorey].ColumnAry.Length;
            }
            return 0;
        }

        public Column GetColumn(int indexStorey, int index)
        {
            if (this._building.BuildingStoreyAry[indexStorey].ColumnAry != null && (index > -1 && index < this._building.BuildingStoreyAry[indexStorey].ColumnAry.Length))
            {
                return this._building.BuildingStoreyAry[indexStorey].ColumnAry[index];
            }
            return null;
        }


        // Beam
        public int GetBeamCount(int indexStorey)
        {
            if (this._building.BuildingStoreyAry[indexStorey].BeamAry != null)
            {
                return this._building.BuildingStoreyAry[indexStorey].BeamAry.Length;
            }
            return 0;
        }

        public Beam GetBeam(int indexStorey, int index)
        {
            // Only BeamAry is searched; openings in beams are reached through GetBeamOpening
            // instead.
            if (this._building.BuildingStoreyAry[indexStorey].BeamAry != null && (index > -1 && index < this._building.BuildingStoreyAry[indexStorey].BeamAry.Length))
            {
                return this._building.BuildingStoreyAry[indexStorey].BeamAry[index];
            }
            return null;
        }


        // Wall
        public int GetWallCount(int indexStorey)
        {
            if (this._building.BuildingStoreyAry[indexStorey].WallAry != null)
            {
                return this._building.BuildingStoreyAry[indexStorey].WallAry.Length;
            }
            return 0;
        }

        public Wall GetWall(int indexStorey, int index)
        {
            if (this._building.BuildingStoreyAry[indexStorey].WallAry != null && (index > -1 && index < this._building.BuildingStoreyAry[indexStorey].WallAry.Length))
            {
                return this._building.BuildingStoreyAry[indexStorey].WallAry[index];
            }
            return null;
        }


        // in case of WallCurve.Parapet
        public int GetParapetCount(int indexStorey)
        {
            // Parapets come from their own ParapetAry and are typed Parapet, so they are read
            // through this pair and not through GetWall.
            if (this._building.BuildingStoreyAry[indexStorey].ParapetAry != null)
            {
                return this._building.BuildingStoreyAry[indexStorey].ParapetAry.Length;
            }
            return 0;
        }

        public Parapet GetParapet(int indexStorey, int index)
        {
            if (this._building.BuildingStoreyAry[indexStorey].ParapetAry != null && (index > -1 && index < this._building.BuildingStoreyAry[indexStorey].ParapetAry.Length))
            {
                return this._building.BuildingStoreyAry[indexStorey].ParapetAry[index];
            }
            return null;
        }


        // Partition
        public int GetPertitionCount(int indexStorey)
        {
            if (this._building.BuildingStoreyAry[indexStorey].PertitionAry != null)
            {
                return this._building.BuildingStoreyAry[indexStorey].PertitionAry.Length;
            }
            return 0;
        }

        /// <summary>
        /// Returns a Wall taken from PertitionAry, which is kept apart from WallAry. Index 0 here
        /// and index 0 in GetWall refer to different arrays.
        /// </summary>
        public Wall GetPertition(int indexStorey, int index)
        {
            if (this._building.BuildingStoreyAry[indexStorey].PertitionAry != null && index > -1 && index < this._building.BuildingStoreyAry[indexStorey].PertitionAry.Length)
            {
                return this._building.BuildingStoreyAry[indexStorey].PertitionAry[index];
            }
            return null;
        }

        // Slab
        public int GetSlabCount(int indexStorey)
        {
            if (this._building.BuildingStoreyAry[indexStorey].SlabAry != null)
            {
                return this._building.BuildingStoreyAry[indexStorey].SlabAry.Length;
            }
            return 0;
        }

        public Slab GetSlab(int indexStorey, int index)
        {
            // Example: with 2 slabs, GetSlab(s, 1) returns the second slab and GetSlab(s, 2)
            // returns null, provided storey s exists.
            if (this._building.BuildingStoreyAry[indexStorey].SlabAry != null && (index > -1 && index < this._building.BuildingStoreyAry[indexStorey].SlabAry.Length))
            {
                return this._building.BuildingStoreyAry[indexStorey].SlabAry[index];
            }
            return null;
        }

        // Stair
        public int GetStairCount(int indexStorey)
        {
            if (this._building.BuildingStoreyAry[indexStorey].StairAry != null)
            {
                return this._building.BuildingStoreyAry[indexStorey].StairAry.Length;
            }
            return 0;
        }

        public Stair GetStair(int indexStorey, int index)
        {
            if (this._building.BuildingStoreyAry[indexStorey].StairAry != null && (index > -1 && index < this._building.BuildingStoreyAry[indexStorey].StairAry.Length))
            {
                return this._building.BuildingStoreyAry[indexStorey].StairAry[index];
            }
            return null;
        }


        // BeamOpening
        public int GetBeamOpeningCount(int indexStorey)
        {
            // Beam, wall and slab openings live in three separate arrays of Opening. Each count
            // covers only its own array, so the total for a storey is the sum of the three counts.
            if (this._building.BuildingStoreyAry[indexStorey].BeamOpeningAry != null)
            {
                return this._building.BuildingStoreyAry[indexStorey].BeamOpeningAry.Length;
            }
            return 0;
        }

        public Opening GetBeamOpening(int indexStorey, int index)
        {
            if (this._building.BuildingStoreyAry[indexStorey].BeamOpeningAry != null && (index > -1 && index < this._building.BuildingStoreyAry[indexStorey].BeamOpeningAry.Length))
            {
                return this._building.BuildingStoreyAry[indexStorey].BeamOpeningAry[index];
            }
            return null;
        }


        // WallOpening
        public int GetWallOpeningCount(int indexStorey)
        {
            if (this._building.BuildingStoreyAry[indexStorey].WallOpeningAry != null)
            {
                return this._building.BuildingStoreyAry[indexStorey].WallOpeningAry.Length;
            }
            return 0;
        }

        /// <summary>
        /// Reads WallOpeningAry only. The same Opening index gives different objects here and in
        /// GetBeamOpening or GetSlabOpening.
        /// </summary>
        public Opening GetWallOpening(int indexStorey, int index)
        {
            if (this._building.BuildingStoreyAry[indexStorey].WallOpeningAry != null && (index > -1 && index < this._building.BuildingStoreyAry[indexStorey].WallOpeningAry.Length))
            {
                return this._building.BuildingStoreyAry[indexStorey].WallOpeningAry[index];
            }
            return null;
        }


        // SlabOpening
        public int GetSlabOpeningCount(int indexStorey)
        {
            if (this._building.BuildingStoreyAry[indexStorey].SlabOpeningAry != null)
            {
                return this._building.BuildingStoreyAry[indexStorey].SlabOpeningAry.Length;
            }
            return 0;
        }

        public Opening GetSlabOpening(int indexStorey, int index)
        {
            if (this._building.BuildingStoreyAry[indexStorey].SlabOpeningAry != null && (index > -1 && index < this._building.BuildingStoreyAry[indexStorey].SlabOpeningAry.Length))
            {
                return this._building.BuildingStoreyAry[indexStorey].SlabOpeningAry[index];
            }
            return null;
        }


        // Door
        public int GetDoorCount(int indexStorey)
        {
            // Doors are held per storey in DoorAry; a count of 0 means the array is null or empty.
            if (this._building.BuildingStoreyAry[indexStorey].DoorAry != null)
            {
                return this._building.BuildingStoreyAry[indexStorey].DoorAry.Length;
            }
            return 0;
        }

        public Door GetDoor(int indexStorey, int index)
        {
            if (this._building.BuildingStoreyAry[indexStorey].DoorAry != null && index > -1 && index < this._building.BuildingStoreyAry[indexStorey].DoorAry.Length)
            {
                return this._building.BuildingStoreyAry[indexStorey].DoorAry[index];
            }
            return null;
        }


        // Window
        public int GetWindowCount(int indexStorey)
        {
            if (this._building.BuildingStoreyAry[indexStorey].WindowAry != null)
            {
                return this._building.BuildingStoreyAry[indexStorey].WindowAry.Length;
            }
            return 0;
        }

        public Window GetWindow(int indexStorey, int index)
        {
            // The last accessor keeps the same contract: a valid storey index and an element index
            // from 0 to GetWindowCount(indexStorey) - 1 return a Window, and anything else in that
            // element range returns null.
            if (this._building.BuildingStoreyAry[indexStorey].WindowAry != null && index > -1 && index < this._building.BuildingStoreyAry[indexStorey].WindowAry.Length)
            {
                return this._building.BuildingStoreyAry[indexStorey].WindowAry[index];
            }
            return null;
        }

    }// class


}// namespace
