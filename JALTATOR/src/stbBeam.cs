/*
 * Reads an ST_BRIDGE XML file and turns its beam sections and beam members into records in the
 * shared lists of stbLoadData, in two phases. First, every StbSecBeam_RC, StbSecBeam_S and
 * StbSecBeam_SRC element becomes a stbBeamData appended to _stbBeamData. Each record packs
 * geometry, rebar counts, strengths and a material tag into fixed slots of its string array _data.
 * Next, every StbGirder and StbBeam member becomes a stbBeamObject appended to _stbBeamObject. Its
 * end coordinates come from _stbNodesData, and its floor code is found through the section list
 * and _stbStoryData. A last pass marks a section as foundation when each member that can be
 * matched to it is a foundation member, so the steel, node and story lists must be filled before
 * getStbBeam is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace JALTATOR
{
    /// <summary>
    /// Reads beam sections and beam members from an STB file
    /// </summary>
    class stbBeam : stbBaseData
    {
        #region Attribute names

        /// <summary>
        /// Attribute names passed to stbCommonFunc.GetXMLAttribute for section elements, their
        /// StbSecFigure and bar arrangement children, and StbGirder or StbBeam members. The same
        /// constant is read for several element kinds, so changing a spelling here changes the
        /// attribute read for RC, S and SRC sections, or for both girders and beams, at once.
        /// Comparisons on the values read, such as "TRUE", "BEAM" or "START", are exact string
        /// matches made further down.
        /// </summary>
        private const string ATTRNAME_ID = "id"; 
        private const string ATTRNAME_NAME = "name";
        private const string ATTRNAME_FLOOR = "floor";
        private const string ATTRNAME_KIND_BEAM = "kind_beam";
        private const string ATTRNAME_D_REINFORCEMENT_MAIN = "D_reinforcement_main";

        private const string ATTRNAME_D_STIRRUP = "D_stirrup";
        private const string ATTRNAME_D_REINFORCEMENT_WEB = "D_reinforcement_web";
        private const string ATTRNAME_D_BAR_SPACING = "D_bar_spacing";
        private const string ATTRNAME_STRENGTH_CONCRETE = "strength_concrete";
        private const string ATTRNAME_STRENGTH_REINFORCEMENT_MAIN = "strength_reinforcement_main";
        private const string ATTRNAME_STRENGTH_STIRRUP = "strength_stirrup";
        private const string ATTRNAME_STRENGTH_REINFORCEMENT_WEB = "strength_reinforcement_web";
        private const string ATTRNAME_STRENGTH_BAR_SPACING = "strength_bar_spacing";
        private const string ATTRNAME_DEPTH_COVER_LEFT = "depth_cover_left";
        private const string ATTRNAME_DEPTH_COVER_RIGHT = "depth_cover_right";
        private const string ATTRNAME_DEPTH_COVER_TOP = "depth_cover_top";
        private const string ATTRNAME_DEPTH_COVER_BOTTOM = "depth_cover_bottom";
        private const string ATTRNAME_INTERVAL_REINFORCEMENT = "interval_reinforcement"; // Interval of End Rebars on Start and End Side of Member
        private const string ATTRNAME_OFFSET = "offset";
        private const string ATTRNAME_LEVEL = "level";
        private const string ATTRNAME_WIDTH = "width";
        private const string ATTRNAME_DEPTH = "depth";
        private const string ATTRNAME_WIDTH_START = "width_start";
        private const string ATTRNAME_DEPTH_START = "depth_start";
        private const string ATTRNAME_WIDTH_CENTER = "width_center";
        private const string ATTRNAME_DEPTH_CENTER = "depth_center";
        private const string ATTRNAME_WIDTH_END = "width_end";
        private const string ATTRNAME_DEPTH_END = "depth_end";
        private const string ATTRNAME_POS = "pos";
        private const string ATTRNAME_COUNT_MAIN_TOP_1ST = "count_main_top_1st";
        private const string ATTRNAME_COUNT_MAIN_TOP_2ND = "count_main_top_2nd";
        private const string ATTRNAME_COUNT_MAIN_TOP_3RD = "count_main_top_3rd";
        private const string ATTRNAME_COUNT_MAIN_BOTTOM_1ST = "count_main_bottom_1st";
        private const string ATTRNAME_COUNT_MAIN_BOTTOM_2ND = "count_main_bottom_2nd";
        private const string ATTRNAME_COUNT_MAIN_BOTTOM_3RD = "count_main_bottom_3rd";
        private const string ATTRNAME_COUNT_STIRRUP = "count_stirrup";
        private const string ATTRNAME_PITCH_STIRRUP = "pitch_stirrup";
        private const string ATTRNAME_COUNT_WEB = "count_web";
        private const string ATTRNAME_COUNT_BAR_SPACING = "count_bar_spacing";
        private const string ATTRNAME_PITCH_BAR_SPACING = "pitch_bar_spacing";
        private const string ATTRNAME_SHAPE = "shape";
        private const string ATTRNAME_STRENGTH_MAIN = "strength_main";
        private const string ATTRNAME_IDNODE_START = "idNode_start";
        private const string ATTRNAME_IDNODE_END = "idNode_end";
        private const string ATTRNAME_IDSECTION = "id_section";
        private const string ATTRNAME_ISFOUNDATION = "isFoundation";
        private const string ATTRNAME_OFFSET_START_X = "offset_start_X";
        private const string ATTRNAME_OFFSET_START_Y = "offset_start_Y";
        private const string ATTRNAME_OFFSET_START_Z = "offset_start_Z";
        private const string ATTRNAME_OFFSET_END_X = "offset_end_X";
        private const string ATTRNAME_OFFSET_END_Y = "offset_end_Y";
        private const string ATTRNAME_OFFSET_END_Z = "offset_end_Z";
        private const string ATTRNAME_JOINT_START = "joint_start";
        private const string ATTRNAME_JOINT_END = "joint_end";
        private const string ATTRNAME_KIND_JOINT_START = "kind_joint_start";
        private const string ATTRNAME_KIND_JOINT_END = "kind_joint_end";
        private const string ATTRNAME_JOINT_ID_START = "joint_id_start";
        private const string ATTRNAME_JOINT_ID_END = "joint_id_end";

        #endregion


        /// <summary>
        /// Reads beam sections and beam members from an STB file
        /// </summary>
        /// <param name="stbFilePath">STB file path</param>
        /// <returns>true when reading finished, false when an error occurred</returns>
        public bool getStbBeam(string stbFilePath)
        {
            // Becomes true only after both phases and the foundation pass have run without
            // throwing. Any exception skips to the catch with it still false. A false result
            // therefore means the shared lists may already hold the sections and members appended
            // before the failure, not that they are unchanged.
            bool result = false;
            // Scratch holder for one attribute value at a time. It is reused for id, kind_beam,
            // pos and member names, so each comparison must follow directly after the read that
            // filled it, or it would test a value left over from another attribute.
            string sValue = "";
            // Running row counter. The section loops increment it but never store it. In the
            // member phase it is reset to 1 and written into _Object[3] for each girder and beam.
            // It is not reset between girders and beams, so with three girders the first beam
            // receives 4.
            int intRow = 1;

            try
            {
                // XDocument.Load reads the whole file into memory, and a missing file or malformed
                // XML throws into the catch below, returning false. Element returns null when the
                // root element is not named ST_BRIDGE. In that case nothing is read, no list is
                // touched, and the method still reaches the assignment that returns true.
                XElement eStbRoot = XDocument.Load(stbFilePath).Element("ST_BRIDGE");
                if (null != eStbRoot)
                {
                    // Elements yields every StbModel child of the root, possibly none, and never
                    // null. Chaining Elements on this sequence flattens across all matches, so
                    // sections or members placed under more than one StbModel block would all be
                    // read into the same lists.
                    IEnumerable<XElement> StbModel = eStbRoot.Elements("StbModel");
                    if (null != StbModel)
                    {
                        // StbSections.Elements(name) yields matching children of every StbSections
                        // block. The three section loops run in the order RC, then S, then SRC,
                        // which fixes the order of records in _stbBeamData. That order matters
                        // because the member phase and the foundation pass match sections by
                        // _secNo and stop at the first hit.
                        IEnumerable<XElement> StbSections = StbModel.Elements("StbSections");

                        // StbSecBeam_RC
                        foreach (XElement elm in StbSections.Elements("StbSecBeam_RC"))
                        {
                            // One new record per section element. Init must run before any slot of
                            // _data is written, since every later assignment indexes that array
                            // directly. Slots this loop never writes keep whatever Init put there,
                            // so other code that reads a slot which no branch filled sees the Init
                            // value rather than an attribute.
                            stbLoadData.stbBeamData obj = new stbLoadData.stbBeamData();
                            obj.Init();
                            XElement eStbSecBeam_RC = elm;

                            // The id attribute is parsed into _beamID with int.TryParse. A missing
                            // or non-numeric id such as "S12" makes TryParse fail, and the branch
                            // sets 0 explicitly. Several sections can therefore share _beamID 0
                            // without any error being raised.
                            sValue = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_ID);
                            if (!int.TryParse(sValue, out obj._beamID))
                            {
                                obj._beamID = 0;
                            }

                            // Foundation status needs the isFoundation attribute to equal the
                            // exact string "TRUE". "true", "True" or a missing attribute all leave
                            // the flag false. The flag is not stored; it only upgrades the kind
                            // chosen from kind_beam on the next lines.
                            bool bCheckFoundation = false;
                            if (stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_ISFOUNDATION) == "TRUE")
                            {
                                bCheckFoundation = true;
                            }
                            // kind_beam chooses the member kind. "BEAM" gives M_BEAM, or
                            // M_FOUNDATIONBEAM when the flag is set. "GIRDER" gives M_GIRDER, or
                            // M_FOUNDATIONGIRDER. Any other value, including an empty one, leaves
                            // _partKind at its Init value, and then the foundation flag has no
                            // effect on it either.
                            sValue = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_KIND_BEAM);
                            if (sValue == "BEAM")
                            {
                                obj._partKind = (int)MEMBER_TYPE.M_BEAM;
                                if(true == bCheckFoundation) {
                                    obj._partKind = (int)MEMBER_TYPE.M_FOUNDATIONBEAM;
                                }
                            }
                            else if (sValue == "GIRDER")
                            {
                                obj._partKind = (int)MEMBER_TYPE.M_GIRDER;
                                if (true == bCheckFoundation)
                                {
                                    obj._partKind = (int)MEMBER_TYPE.M_FOUNDATIONGIRDER;
                                }
                            }
                            //FLOor
                            obj._floor = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_FLOOR);
                            //NAME
                            obj._data[0] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_NAME);
                            //STRENGTH_CONCRETE
                            obj._data[1] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_STRENGTH_CONCRETE);

                            // Geometry uses these slots: _data[2] holds the SECTION_TYPE number as
                            // text, [3]/[4] the start width and depth, [5]/[6] the straight or
                            // center width and depth, and [7]/[8] the end width and depth. Without
                            // a StbSecFigure child all of these stay at their Init values,
                            // including the section type.
                            XElement eStbSecFigure = eStbSecBeam_RC.Element("StbSecFigure");
                            if (null != eStbSecFigure)
                            {
                                // A straight section fills only the [5]/[6] pair and sets the type
                                // to ST_RETANGLE. The start and end slots [3], [4], [7] and [8]
                                // are left as Init set them, so code reading widths must check the
                                // type in [2] first.
                                XElement eStbSecStraight = eStbSecFigure.Element("StbSecStraight");
                                if (null != eStbSecStraight)
                                {
                                    //WIDTH,DEPTH
                                    obj._data[5] = stbCommonFunc.GetXMLAttribute(eStbSecStraight, ATTRNAME_WIDTH);
                                    obj._data[6] = stbCommonFunc.GetXMLAttribute(eStbSecStraight, ATTRNAME_DEPTH);
                                    obj._data[2] = ((int)SECTION_TYPE.ST_RETANGLE).ToString();
                                }
                                // The three figure checks are separate ifs, not an else-if chain.
                                // If a StbSecFigure holds more than one of these children, each
                                // writes its slots in turn. The last one present, in the order
                                // straight, taper, haunch, decides the type in [2] and overwrites
                                // any shared dimension slots.
                                XElement eStbSecTaper = eStbSecFigure.Element("StbSecTaper");
                                if (null != eStbSecTaper)
                                {
                                    //WIDTH_START,DEPTH_START,WIDTH_END,DEPTH_END
                                    obj._data[3] = stbCommonFunc.GetXMLAttribute(eStbSecTaper, ATTRNAME_WIDTH_START);
                                    // A taper writes the start pair [3]/[4] and the end pair
                                    // [7]/[8] and leaves the center pair [5]/[6] untouched. A
                                    // taper therefore carries no center dimensions unless a
                                    // straight child was also read.
                                    obj._data[4] = stbCommonFunc.GetXMLAttribute(eStbSecTaper, ATTRNAME_DEPTH_START);

                                    obj._data[7] = stbCommonFunc.GetXMLAttribute(eStbSecTaper, ATTRNAME_WIDTH_END);
                                    obj._data[8] = stbCommonFunc.GetXMLAttribute(eStbSecTaper, ATTRNAME_DEPTH_END);
                                    obj._data[2] = ((int)SECTION_TYPE.ST_TAPER).ToString();
                                }
                                // A haunch is the only figure that writes all six dimension slots.
                                // Its center width and depth go into [5]/[6], the same slots a
                                // straight section uses for its single width and depth, so readers
                                // that only look at [5]/[6] get the center values of a haunch.
                                XElement eStbSecHaunch = eStbSecFigure.Element("StbSecHaunch");
                                if (null != eStbSecHaunch)
                                {
                                    //WIDTH_START,DEPTH_START,WIDTH_CENTER,DEPTH_CENTER,WIDTH_END,DEPTH_END
                                    obj._data[3] = stbCommonFunc.GetXMLAttribute(eStbSecHaunch, ATTRNAME_WIDTH_START);
                                    obj._data[4] = stbCommonFunc.GetXMLAttribute(eStbSecHaunch, ATTRNAME_DEPTH_START);

                                    obj._data[5] = stbCommonFunc.GetXMLAttribute(eStbSecHaunch, ATTRNAME_WIDTH_CENTER);
                                    obj._data[6] = stbCommonFunc.GetXMLAttribute(eStbSecHaunch, ATTRNAME_DEPTH_CENTER);

                                    obj._data[7] = stbCommonFunc.GetXMLAttribute(eStbSecHaunch, ATTRNAME_WIDTH_END);
                                    obj._data[8] = stbCommonFunc.GetXMLAttribute(eStbSecHaunch, ATTRNAME_DEPTH_END);
                                    obj._data[2] = ((int)SECTION_TYPE.ST_HAUNCH).ToString();
                                }
                            }

                            //STRENGTH_REINFORCEMENT
                            obj._data[9] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_STRENGTH_REINFORCEMENT_MAIN);
                            //D_REINFORCEMENT
                            obj._data[10] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_D_REINFORCEMENT_MAIN);

                            // Rebar data uses three blocks of 17 slots: START at 11-27, CENTER at
                            // 28-44, END at 45-61. Within a block, offsets 0-2 hold the top counts
                            // for layers 1 to 3. Offsets 3-5 hold the bottom counts in reverse,
                            // 3rd then 2nd then 1st. Offsets 6-9 hold stirrup strength, diameter,
                            // count and pitch, and 10-12 web strength, diameter and count. Offsets
                            // 13-16 hold bar-spacing strength, diameter, count and pitch. For
                            // example, END bottom 1st is 45 + 5 = 50.
                            IEnumerable<XElement> eStbSecBar_Arrangements = elm.Elements("StbSecBar_Arrangement");
                            if (null != eStbSecBar_Arrangements)
                            {
                                //StbSecBeam_Same_Sectionタグを探す
                                bool bFirst = true;
                                // A uniform arrangement is stored only in the CENTER block, 28-44.
                                // START and END stay at their Init values unless a later loop
                                // fills them. If a section holds several Same_Section elements,
                                // each one overwrites the same count slots, so the last element in
                                // document order wins.
                                foreach (XElement eStbSecBeam_Same_Section in eStbSecBar_Arrangements.Elements("StbSecBeam_Same_Section"))
                                {
                                    obj._data[28] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Same_Section, ATTRNAME_COUNT_MAIN_TOP_1ST);
                                    obj._data[29] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Same_Section, ATTRNAME_COUNT_MAIN_TOP_2ND);
                                    obj._data[30] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Same_Section, ATTRNAME_COUNT_MAIN_TOP_3RD);
                                    // Bottom counts are written in reverse: 1st goes to 33, 2nd to
                                    // 32 and 3rd to 31. Top layers run forward from 28, so top and
                                    // bottom meet in the middle of the range, with the outermost
                                    // layers at its two ends.
                                    obj._data[33] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Same_Section, ATTRNAME_COUNT_MAIN_BOTTOM_1ST);
                                    obj._data[32] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Same_Section, ATTRNAME_COUNT_MAIN_BOTTOM_2ND);
                                    obj._data[31] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Same_Section, ATTRNAME_COUNT_MAIN_BOTTOM_3RD);
                                    obj._data[36] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Same_Section, ATTRNAME_COUNT_STIRRUP);
                                    obj._data[37] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Same_Section, ATTRNAME_PITCH_STIRRUP);
                                    obj._data[40] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Same_Section, ATTRNAME_COUNT_WEB);
                                    obj._data[43] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Same_Section, ATTRNAME_COUNT_BAR_SPACING);
                                    obj._data[44] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Same_Section, ATTRNAME_PITCH_BAR_SPACING);

                                    // Strengths and diameters come from the section element
                                    // itself, not from the arrangement child, so they are the same
                                    // on every pass. bFirst only keeps the section from being read
                                    // again for the second and later Same_Section elements. When
                                    // no Same_Section exists these CENTER slots are not filled
                                    // here.
                                    if (true == bFirst)
                                    {
                                        obj._data[34] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_STRENGTH_STIRRUP);
                                        obj._data[35] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_D_STIRRUP);
                                        obj._data[38] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_STRENGTH_REINFORCEMENT_WEB);
                                        obj._data[39] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_D_REINFORCEMENT_WEB);
                                        obj._data[41] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_STRENGTH_BAR_SPACING);
                                        obj._data[42] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_D_BAR_SPACING);
                                        bFirst = false;
                                    }
                                }
                                // Runs after the Same_Section loop, so a CENTER entry here
                                // overwrites the counts a uniform arrangement already wrote.
                                // Elements whose pos is not exactly START, CENTER or END match no
                                // branch and are skipped. A repeated pos simply overwrites the
                                // slots of the earlier element with the same pos.
                                foreach (XElement eStbSecBeam_Start_Center_End_Section in eStbSecBar_Arrangements.Elements("StbSecBeam_Start_Center_End_Section"))
                                {
                                    sValue = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_POS);
                                    if (sValue == "START")
                                    {
                                        // Counts and pitches for the start of the member come from
                                        // the arrangement element into the START block 11-27. The
                                        // slot pattern matches CENTER and END shifted by 17, so
                                        // START bottom 1st is 11 + 5 = 16.
                                        obj._data[11] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_TOP_1ST);
                                        obj._data[12] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_TOP_2ND);
                                        obj._data[13] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_TOP_3RD);
                                        obj._data[16] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_BOTTOM_1ST);
                                        obj._data[15] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_BOTTOM_2ND);
                                        obj._data[14] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_BOTTOM_3RD);
                                        obj._data[19] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_STIRRUP);
                                        obj._data[20] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_PITCH_STIRRUP);
                                        obj._data[23] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_WEB);
                                        obj._data[26] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_BAR_SPACING);
                                        obj._data[27] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_PITCH_BAR_SPACING);

                                        // Strength and diameter for stirrups, web bars and spacing
                                        // bars are reread from the section element for each
                                        // position. All three blocks therefore hold the same
                                        // strength and diameter per bar type; only counts and
                                        // pitches differ between START, CENTER and END.
                                        obj._data[17] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_STRENGTH_STIRRUP);
                                        obj._data[18] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_D_STIRRUP);
                                        obj._data[21] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_STRENGTH_REINFORCEMENT_WEB);
                                        obj._data[22] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_D_REINFORCEMENT_WEB);
                                        obj._data[24] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_STRENGTH_BAR_SPACING);
                                        obj._data[25] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_D_BAR_SPACING);
                                    }
                                    else if (sValue == "CENTER")
                                    {
                                        // The CENTER branch writes exactly the slots 28-44 that
                                        // the Same_Section loop writes. Whichever of the two runs
                                        // later for a section decides the center values, and this
                                        // loop always runs after the Same_Section loop.
                                        obj._data[28] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_TOP_1ST);
                                        obj._data[29] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_TOP_2ND);
                                        obj._data[30] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_TOP_3RD);
                                        obj._data[33] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_BOTTOM_1ST);
                                        obj._data[32] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_BOTTOM_2ND);
                                        obj._data[31] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_BOTTOM_3RD);
                                        obj._data[36] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_STIRRUP);
                                        obj._data[37] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_PITCH_STIRRUP);
                                        obj._data[40] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_WEB);
                                        obj._data[43] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_BAR_SPACING);
                                        obj._data[44] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_PITCH_BAR_SPACING);
                                        obj._data[34] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_STRENGTH_STIRRUP);
                                        obj._data[35] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_D_STIRRUP);
                                        obj._data[38] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_STRENGTH_REINFORCEMENT_WEB);
                                        obj._data[39] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_D_REINFORCEMENT_WEB);
                                        obj._data[41] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_STRENGTH_BAR_SPACING);
                                        obj._data[42] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_D_BAR_SPACING);
                                    }
                                    else if (sValue == "END")
                                    {
                                        // The END block starts at 45. Bottom counts are reversed
                                        // again, so bottom 3rd lands at 48 and bottom 1st at 50.
                                        // Stirrup count and pitch go to 53 and 54, and bar-spacing
                                        // count and pitch to 60 and 61.
                                        obj._data[45] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_TOP_1ST);
                                        obj._data[46] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_TOP_2ND);
                                        obj._data[47] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_TOP_3RD);
                                        obj._data[50] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_BOTTOM_1ST);
                                        obj._data[49] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_BOTTOM_2ND);
                                        obj._data[48] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_BOTTOM_3RD);
                                        obj._data[53] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_STIRRUP);
                                        obj._data[54] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_PITCH_STIRRUP);
                                        obj._data[57] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_WEB);
                                        obj._data[60] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_BAR_SPACING);
                                        obj._data[61] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_PITCH_BAR_SPACING);
                                        obj._data[51] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_STRENGTH_STIRRUP);
                                        obj._data[52] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_D_STIRRUP);
                                        obj._data[55] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_STRENGTH_REINFORCEMENT_WEB);
                                        obj._data[56] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_D_REINFORCEMENT_WEB);
                                        obj._data[58] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_STRENGTH_BAR_SPACING);
                                        obj._data[59] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_D_BAR_SPACING);
                                    }
                                }

                                //StbSecBar_Arrangement_Joint
                                foreach (XElement eStbSecBeam_Start_Center_End_Section in eStbSecBar_Arrangements.Elements("StbSecBeam_Start_End_Section"))
                                {
                                    // Two-position arrangements carry only START and END, so a
                                    // CENTER pos here matches neither branch and is skipped. The
                                    // CENTER block keeps what the earlier loops or Init left
                                    // there. This loop runs last, so its START and END values
                                    // overwrite any written by a Start_Center_End element on the
                                    // same section.
                                    sValue = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_POS);
                                    if (sValue == "START")
                                    {
                                        // Same START slot pattern, 11-27, as the three-position
                                        // loop above, with counts from the arrangement element and
                                        // strengths and diameters from the section element.
                                        obj._data[11] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_TOP_1ST);
                                        obj._data[12] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_TOP_2ND);
                                        obj._data[13] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_TOP_3RD);
                                        obj._data[16] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_BOTTOM_1ST);
                                        obj._data[15] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_BOTTOM_2ND);
                                        obj._data[14] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_BOTTOM_3RD);
                                        obj._data[19] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_STIRRUP);
                                        obj._data[20] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_PITCH_STIRRUP);
                                        obj._data[23] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_WEB);
                                        obj._data[26] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_BAR_SPACING);
                                        obj._data[27] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_PITCH_BAR_SPACING);
                                        obj._data[17] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_STRENGTH_STIRRUP);
                                        obj._data[18] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_D_STIRRUP);
                                        obj._data[21] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_STRENGTH_REINFORCEMENT_WEB);
                                        obj._data[22] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_D_REINFORCEMENT_WEB);
                                        obj._data[24] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_STRENGTH_BAR_SPACING);
                                        obj._data[25] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_D_BAR_SPACING);

                                    }
                                    else if (sValue == "END")
                                    {
                                        // Same END slot pattern, 45-61, as the three-position loop
                                        // above.
                                        obj._data[45] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_TOP_1ST);
                                        obj._data[46] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_TOP_2ND);
                                        obj._data[47] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_TOP_3RD);
                                        obj._data[50] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_BOTTOM_1ST);
                                        obj._data[49] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_BOTTOM_2ND);
                                        obj._data[48] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_BOTTOM_3RD);
                                        obj._data[53] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_STIRRUP);
                                        obj._data[54] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_PITCH_STIRRUP);
                                        obj._data[57] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_WEB);
                                        obj._data[60] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_BAR_SPACING);
                                        obj._data[61] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_PITCH_BAR_SPACING);
                                        obj._data[51] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_STRENGTH_STIRRUP);
                                        obj._data[52] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_D_STIRRUP);
                                        obj._data[55] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_STRENGTH_REINFORCEMENT_WEB);
                                        obj._data[56] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_D_REINFORCEMENT_WEB);
                                        obj._data[58] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_STRENGTH_BAR_SPACING);
                                        obj._data[59] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_D_BAR_SPACING);
                                    }
                                }
                            }

                            // _data[82] and _beamAttr both receive the material tag. The S and SRC
                            // loops write "S" and "SRC" into the same two fields, and this tag is
                            // the only field that tells the three kinds apart once they share
                            // _stbBeamData.
                            obj._data[82] = "RC";
                            obj._beamAttr = "RC";

                            // _secNo is parsed from the same id attribute as _beamID, so both hold
                            // the same number, and an unparsable id gives 0 in both. The member
                            // phase and the foundation pass link members to sections only through
                            // _secNo. A member with id_section 0 would therefore match the first
                            // section whose id failed to parse.
                            sValue = stbCommonFunc.GetXMLAttribute(eStbSecBeam_RC, ATTRNAME_ID);
                            if (!int.TryParse(sValue, out obj._secNo))
                            {
                                obj._secNo = 0;
                            }

                            // The record is appended only after all of its slots are filled. If an
                            // exception is thrown partway through a section, that section is not
                            // added, but every section appended before it stays in _stbBeamData.
                            intRow++;
                            stbLoadData._stbBeamData.Add(obj);
                        }
                        intRow = 1;

                        // StbSecBeam_S
                        foreach (XElement elm in StbSections.Elements("StbSecBeam_S"))
                        {
                            // Steel sections reuse stbBeamData and its Init, but this loop never
                            // writes the concrete strength [1], the section type [2], the main bar
                            // slots [9]/[10] or any rebar block. Those slots keep their Init
                            // values for every S record.
                            stbLoadData.stbBeamData obj = new stbLoadData.stbBeamData();
                            obj.Init();
                            XElement eStbSecSteelBeam_S = elm;

                            // Id parsing and kind selection follow the RC loop exactly: an
                            // unparsable id gives 0, isFoundation must equal "TRUE", and kind_beam
                            // values other than BEAM or GIRDER leave _partKind at its Init value.
                            sValue = stbCommonFunc.GetXMLAttribute(eStbSecSteelBeam_S, ATTRNAME_ID);
                            if (!int.TryParse(sValue, out obj._beamID))
                            {
                                obj._beamID = 0;
                            }

                            bool bCheckFoundation = false;
                            if (stbCommonFunc.GetXMLAttribute(eStbSecSteelBeam_S, ATTRNAME_ISFOUNDATION) == "TRUE")
                            {
                                bCheckFoundation = true;
                            }
                            sValue = stbCommonFunc.GetXMLAttribute(eStbSecSteelBeam_S, ATTRNAME_KIND_BEAM);
                            if (sValue == "BEAM")
                            {
                                obj._partKind = (int)MEMBER_TYPE.M_BEAM;
                                if (true == bCheckFoundation)
                                {
                                    obj._partKind = (int)MEMBER_TYPE.M_FOUNDATIONBEAM;
                                }
                            }
                            else if (sValue == "GIRDER")
                            {
                                obj._partKind = (int)MEMBER_TYPE.M_GIRDER;
                                if (true == bCheckFoundation)
                                {
                                    obj._partKind = (int)MEMBER_TYPE.M_FOUNDATIONGIRDER;
                                }
                            }
                            //FLOor
                            obj._floor = stbCommonFunc.GetXMLAttribute(eStbSecSteelBeam_S, ATTRNAME_FLOOR);
                            //NAME
                            obj._data[0] = stbCommonFunc.GetXMLAttribute(eStbSecSteelBeam_S, ATTRNAME_NAME);

                            // Steel data is read from the nested StbSecSteelBeam child:
                            // strength_concrete goes to [83], shape to [84] and strength_main to
                            // [86]. Without that child, [84] keeps its Init value, and the shape
                            // lookup below compares that Init value against the steel table
                            // instead of a real shape name.
                            XElement StbSecSteelBeam = eStbSecSteelBeam_S.Element("StbSecSteelBeam");
                            if( null != StbSecSteelBeam)
                            {
                                //STRENGTH_CONCRETE
                                obj._data[83] = stbCommonFunc.GetXMLAttribute(StbSecSteelBeam, ATTRNAME_STRENGTH_CONCRETE);
                                //SHAPE
                                obj._data[84] = stbCommonFunc.GetXMLAttribute(StbSecSteelBeam, ATTRNAME_SHAPE);
                                //STRENGTH_MAIN
                                obj._data[86] = stbCommonFunc.GetXMLAttribute(StbSecSteelBeam, ATTRNAME_STRENGTH_MAIN);
                            }

                            obj._data[82] = "S";
                            obj._beamAttr = "S";

                            sValue = stbCommonFunc.GetXMLAttribute(eStbSecSteelBeam_S, ATTRNAME_ID);
                            if (!int.TryParse(sValue, out obj._secNo))
                            {
                                obj._secNo = 0;
                            }

                            // Dimensions come from the steel shape table, which must already be
                            // loaded into _stbSteelData. The shape in [84] is compared with ==
                            // against each entry's _data[1], so case and spaces must match
                            // exactly. On a match, the entry's _data[4] is copied into all three
                            // depth slots 4, 6 and 8, and its _data[5] into all three width slots
                            // 3, 5 and 7. The steel beam thus has the same size at start, center
                            // and end.
                            for (int i = 0; i < stbLoadData._stbSteelData.Count(); ++i)
                            {
                                if (obj._data[84] == stbLoadData._stbSteelData[i]._data[1])
                                {
                                    //depth_start
                                    obj._data[4] = stbLoadData._stbSteelData[i]._data[4];
                                    //width_start
                                    obj._data[3] = stbLoadData._stbSteelData[i]._data[5];
                                    //depth
                                    obj._data[6] = stbLoadData._stbSteelData[i]._data[4];
                                    //width
                                    obj._data[5] = stbLoadData._stbSteelData[i]._data[5];
                                    //depth_end
                                    obj._data[8] = stbLoadData._stbSteelData[i]._data[4];
                                    //width_end
                                    obj._data[7] = stbLoadData._stbSteelData[i]._data[5];
                                    // Only the first matching shape entry is used. With no match
                                    // the dimension slots keep their Init values, and no error is
                                    // raised.
                                    break;
                                }
                            }

                            // Appended after the shape lookup, so S records follow every RC record
                            // in _stbBeamData.
                            intRow++;
                            stbLoadData._stbBeamData.Add(obj);
                        }
                        intRow = 1;

                        // StbSecBeam_SRC
                        foreach (XElement elm in StbSections.Elements("StbSecBeam_SRC"))
                        {
                            // SRC sections combine both paths. The concrete outline, main bar data
                            // and bar arrangements are read exactly as for RC, from the
                            // StbSecBeam_SRC element, and then the steel child and the shape
                            // lookup run as for S.
                            stbLoadData.stbBeamData obj = new stbLoadData.stbBeamData();
                            obj.Init();
                            XElement eStbSecBeam_SRC = elm;

                            sValue = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_ID);
                            if (!int.TryParse(sValue, out obj._beamID))
                            {
                                obj._beamID = 0;
                            }

                            bool bCheckFoundation = false;
                            // Foundation and kind handling mirror the RC loop: "TRUE" only
                            // upgrades a BEAM or GIRDER kind, and other kind_beam values leave
                            // _partKind at its Init value.
                            if (stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_ISFOUNDATION) == "TRUE")
                            {
                                bCheckFoundation = true;
                            }
                            sValue = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_KIND_BEAM);
                            if (sValue == "BEAM")
                            {
                                obj._partKind = (int)MEMBER_TYPE.M_BEAM;
                                if (true == bCheckFoundation)
                                {
                                    obj._partKind = (int)MEMBER_TYPE.M_FOUNDATIONBEAM;
                                }
                            }
                            else if (sValue == "GIRDER")
                            {
                                obj._partKind = (int)MEMBER_TYPE.M_GIRDER;
                                if (true == bCheckFoundation)
                                {
                                    obj._partKind = (int)MEMBER_TYPE.M_FOUNDATIONGIRDER;
                                }
                            }
                            //FLOor
                            obj._floor = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_FLOOR);
                            //NAME
                            obj._data[0] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_NAME);
                            //STRENGTH_CONCRETE
                            obj._data[1] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_STRENGTH_CONCRETE);

                            // Outline handling is the same as for RC, including the
                            // last-present-wins order of straight, taper and haunch. These outline
                            // dimensions may later be replaced by the steel shape lookup further
                            // down in this loop.
                            XElement eStbSecFigure = eStbSecBeam_SRC.Element("StbSecFigure");
                            if (null != eStbSecFigure)
                            {
                                XElement eStbSecStraight = eStbSecFigure.Element("StbSecStraight");
                                if (null != eStbSecStraight)
                                {
                                    //WIDTH,DEPTH
                                    obj._data[5] = stbCommonFunc.GetXMLAttribute(eStbSecStraight, ATTRNAME_WIDTH);
                                    obj._data[6] = stbCommonFunc.GetXMLAttribute(eStbSecStraight, ATTRNAME_DEPTH);
                                    obj._data[2] = ((int)SECTION_TYPE.ST_RETANGLE).ToString();
                                }
                                XElement eStbSecTaper = eStbSecFigure.Element("StbSecTaper");
                                if (null != eStbSecTaper)
                                {
                                    //WIDTH_START,DEPTH_START,WIDTH_END,DEPTH_END
                                    obj._data[3] = stbCommonFunc.GetXMLAttribute(eStbSecTaper, ATTRNAME_WIDTH_START);
                                    obj._data[4] = stbCommonFunc.GetXMLAttribute(eStbSecTaper, ATTRNAME_DEPTH_START);

                                    obj._data[7] = stbCommonFunc.GetXMLAttribute(eStbSecTaper, ATTRNAME_WIDTH_END);
                                    obj._data[8] = stbCommonFunc.GetXMLAttribute(eStbSecTaper, ATTRNAME_DEPTH_END);
                                    obj._data[2] = ((int)SECTION_TYPE.ST_TAPER).ToString();
                                }
                                XElement eStbSecHaunch = eStbSecFigure.Element("StbSecHaunch");
                                if (null != eStbSecHaunch)
                                {
                                    //WIDTH_START,DEPTH_START,WIDTH_CENTER,DEPTH_CENTER,WIDTH_END,DEPTH_END
                                    obj._data[3] = stbCommonFunc.GetXMLAttribute(eStbSecHaunch, ATTRNAME_WIDTH_START);
                                    obj._data[4] = stbCommonFunc.GetXMLAttribute(eStbSecHaunch, ATTRNAME_DEPTH_START);

                                    obj._data[5] = stbCommonFunc.GetXMLAttribute(eStbSecHaunch, ATTRNAME_WIDTH_CENTER);
                                    obj._data[6] = stbCommonFunc.GetXMLAttribute(eStbSecHaunch, ATTRNAME_DEPTH_CENTER);

                                    obj._data[7] = stbCommonFunc.GetXMLAttribute(eStbSecHaunch, ATTRNAME_WIDTH_END);
                                    obj._data[8] = stbCommonFunc.GetXMLAttribute(eStbSecHaunch, ATTRNAME_DEPTH_END);
                                    obj._data[2] = ((int)SECTION_TYPE.ST_HAUNCH).ToString();
                                }
                            }

                            //STRENGTH_REINFORCEMENT
                            obj._data[9] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_STRENGTH_REINFORCEMENT_MAIN);
                            //D_REINFORCEMENT
                            obj._data[10] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_D_REINFORCEMENT_MAIN);

                            // The bar arrangement reading copies the RC loop slot for slot. The
                            // START, CENTER and END blocks and the reversed bottom order are
                            // identical, and strengths and diameters come from the StbSecBeam_SRC
                            // element.
                            IEnumerable<XElement> eStbSecBar_Arrangements = elm.Elements("StbSecBar_Arrangement");
                            if (null != eStbSecBar_Arrangements)
                            {
                                bool bFirst = true;
                                foreach (XElement eStbSecBeam_Same_Section in eStbSecBar_Arrangements.Elements("StbSecBeam_Same_Section"))
                                {
                                    obj._data[28] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Same_Section, ATTRNAME_COUNT_MAIN_TOP_1ST);
                                    obj._data[29] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Same_Section, ATTRNAME_COUNT_MAIN_TOP_2ND);
                                    obj._data[30] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Same_Section, ATTRNAME_COUNT_MAIN_TOP_3RD);
                                    obj._data[33] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Same_Section, ATTRNAME_COUNT_MAIN_BOTTOM_1ST);
                                    obj._data[32] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Same_Section, ATTRNAME_COUNT_MAIN_BOTTOM_2ND);
                                    obj._data[31] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Same_Section, ATTRNAME_COUNT_MAIN_BOTTOM_3RD);
                                    obj._data[36] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Same_Section, ATTRNAME_COUNT_STIRRUP);
                                    obj._data[37] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Same_Section, ATTRNAME_PITCH_STIRRUP);
                                    obj._data[40] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Same_Section, ATTRNAME_COUNT_WEB);
                                    obj._data[43] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Same_Section, ATTRNAME_COUNT_BAR_SPACING);
                                    obj._data[44] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Same_Section, ATTRNAME_PITCH_BAR_SPACING);

                                    if (true == bFirst)
                                    {
                                        obj._data[34] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_STRENGTH_STIRRUP);
                                        obj._data[35] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_D_STIRRUP);
                                        obj._data[38] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_STRENGTH_REINFORCEMENT_WEB);
                                        obj._data[39] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_D_REINFORCEMENT_WEB);
                                        obj._data[41] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_STRENGTH_BAR_SPACING);
                                        obj._data[42] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_D_BAR_SPACING);
                                        bFirst = false;
                                    }
                                }
                                // The three-position arrangement again runs after the uniform one,
                                // so a CENTER entry overrides Same_Section counts for this
                                // section.
                                foreach (XElement eStbSecBeam_Start_Center_End_Section in eStbSecBar_Arrangements.Elements("StbSecBeam_Start_Center_End_Section"))
                                {
                                    sValue = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_POS);
                                    if (sValue == "START")
                                    {
                                        obj._data[11] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_TOP_1ST);
                                        obj._data[12] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_TOP_2ND);
                                        obj._data[13] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_TOP_3RD);
                                        obj._data[16] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_BOTTOM_1ST);
                                        obj._data[15] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_BOTTOM_2ND);
                                        obj._data[14] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_BOTTOM_3RD);
                                        obj._data[19] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_STIRRUP);
                                        obj._data[20] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_PITCH_STIRRUP);
                                        obj._data[23] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_WEB);
                                        obj._data[26] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_BAR_SPACING);
                                        obj._data[27] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_PITCH_BAR_SPACING);
                                        obj._data[17] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_STRENGTH_STIRRUP);
                                        obj._data[18] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_D_STIRRUP);
                                        obj._data[21] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_STRENGTH_REINFORCEMENT_WEB);
                                        obj._data[22] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_D_REINFORCEMENT_WEB);
                                        obj._data[24] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_STRENGTH_BAR_SPACING);
                                        obj._data[25] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_D_BAR_SPACING);
                                    }
                                    else if (sValue == "CENTER")
                                    {
                                        obj._data[28] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_TOP_1ST);
                                        obj._data[29] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_TOP_2ND);
                                        obj._data[30] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_TOP_3RD);
                                        obj._data[33] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_BOTTOM_1ST);
                                        obj._data[32] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_BOTTOM_2ND);
                                        obj._data[31] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_BOTTOM_3RD);
                                        obj._data[36] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_STIRRUP);
                                        obj._data[37] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_PITCH_STIRRUP);
                                        obj._data[40] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_WEB);
                                        obj._data[43] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_BAR_SPACING);
                                        obj._data[44] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_PITCH_BAR_SPACING);
                                        obj._data[34] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_STRENGTH_STIRRUP);
                                        obj._data[35] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_D_STIRRUP);
                                        obj._data[38] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_STRENGTH_REINFORCEMENT_WEB);
                                        obj._data[39] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_D_REINFORCEMENT_WEB);
                                        obj._data[41] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_STRENGTH_BAR_SPACING);
                                        obj._data[42] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_D_BAR_SPACING);
                                    }
                                    else if (sValue == "END")
                                    {
                                        obj._data[45] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_TOP_1ST);
                                        obj._data[46] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_TOP_2ND);
                                        obj._data[47] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_TOP_3RD);
                                        obj._data[50] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_BOTTOM_1ST);
                                        obj._data[49] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_BOTTOM_2ND);
                                        obj._data[48] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_BOTTOM_3RD);
                                        obj._data[53] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_STIRRUP);
                                        obj._data[54] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_PITCH_STIRRUP);
                                        obj._data[57] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_WEB);
                                        obj._data[60] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_BAR_SPACING);
                                        obj._data[61] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_PITCH_BAR_SPACING);
                                        obj._data[51] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_STRENGTH_STIRRUP);
                                        obj._data[52] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_D_STIRRUP);
                                        obj._data[55] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_STRENGTH_REINFORCEMENT_WEB);
                                        obj._data[56] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_D_REINFORCEMENT_WEB);
                                        obj._data[58] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_STRENGTH_BAR_SPACING);
                                        obj._data[59] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_D_BAR_SPACING);
                                    }
                                }

                                //StbSecBar_Arrangement_Joint
                                foreach (XElement eStbSecBeam_Start_Center_End_Section in eStbSecBar_Arrangements.Elements("StbSecBeam_Start_End_Section"))
                                {
                                    // The two-position arrangement runs last for SRC as well,
                                    // filling only START and END and overwriting values written by
                                    // a three-position element.
                                    sValue = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_POS);
                                    if (sValue == "START")
                                    {
                                        obj._data[11] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_TOP_1ST);
                                        obj._data[12] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_TOP_2ND);
                                        obj._data[13] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_TOP_3RD);
                                        obj._data[16] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_BOTTOM_1ST);
                                        obj._data[15] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_BOTTOM_2ND);
                                        obj._data[14] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_BOTTOM_3RD);
                                        obj._data[19] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_STIRRUP);
                                        obj._data[20] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_PITCH_STIRRUP);
                                        obj._data[23] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_WEB);
                                        obj._data[26] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_BAR_SPACING);
                                        obj._data[27] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_PITCH_BAR_SPACING);
                                        obj._data[17] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_STRENGTH_STIRRUP);
                                        obj._data[18] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_D_STIRRUP);
                                        obj._data[21] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_STRENGTH_REINFORCEMENT_WEB);
                                        obj._data[22] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_D_REINFORCEMENT_WEB);
                                        obj._data[24] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_STRENGTH_BAR_SPACING);
                                        obj._data[25] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_D_BAR_SPACING);

                                    }
                                    else if (sValue == "END")
                                    {
                                        obj._data[45] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_TOP_1ST);
                                        obj._data[46] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_TOP_2ND);
                                        obj._data[47] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_TOP_3RD);
                                        obj._data[50] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_BOTTOM_1ST);
                                        obj._data[49] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_BOTTOM_2ND);
                                        obj._data[48] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_MAIN_BOTTOM_3RD);
                                        obj._data[53] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_STIRRUP);
                                        obj._data[54] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_PITCH_STIRRUP);
                                        obj._data[57] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_WEB);
                                        obj._data[60] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_COUNT_BAR_SPACING);
                                        obj._data[61] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_Start_Center_End_Section, ATTRNAME_PITCH_BAR_SPACING);
                                        obj._data[51] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_STRENGTH_STIRRUP);
                                        obj._data[52] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_D_STIRRUP);
                                        obj._data[55] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_STRENGTH_REINFORCEMENT_WEB);
                                        obj._data[56] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_D_REINFORCEMENT_WEB);
                                        obj._data[58] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_STRENGTH_BAR_SPACING);
                                        obj._data[59] = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_D_BAR_SPACING);
                                    }
                                }
                            }

                            // The steel part of an SRC section sits in the StbSecSteelBeam child.
                            // Its strength_concrete goes to [83], kept apart from the concrete
                            // strength already in [1]; its shape goes to [84] and strength_main to
                            // [86].
                            XElement StbSecSteelBeam = eStbSecBeam_SRC.Element("StbSecSteelBeam");
                            if (null != StbSecSteelBeam)
                            {
                                //STRENGTH_CONCRETE
                                obj._data[83] = stbCommonFunc.GetXMLAttribute(StbSecSteelBeam, ATTRNAME_STRENGTH_CONCRETE);
                                //SHAPE
                                obj._data[84] = stbCommonFunc.GetXMLAttribute(StbSecSteelBeam, ATTRNAME_SHAPE);
                                //STRENGTH_MAIN
                                obj._data[86] = stbCommonFunc.GetXMLAttribute(StbSecSteelBeam, ATTRNAME_STRENGTH_MAIN);
                            }

                            // The "SRC" tag in [82] and _beamAttr distinguishes these records from
                            // RC ones, whose _data layout is otherwise filled the same way.
                            obj._data[82] = "SRC";
                            obj._beamAttr = "SRC";

                            sValue = stbCommonFunc.GetXMLAttribute(eStbSecBeam_SRC, ATTRNAME_ID);
                            if (!int.TryParse(sValue, out obj._secNo))
                            {
                                obj._secNo = 0;
                            }

                            // When the shape matches, this loop replaces every width and depth
                            // taken from the concrete outline with the steel entry's values. For
                            // example, a straight outline of 400 wide by 800 deep and a matching
                            // shape whose _data[4] is 600 and _data[5] is 200 end with [5] = 200
                            // and [6] = 600. Without a match the outline values stay.
                            for (int i = 0; i < stbLoadData._stbSteelData.Count(); ++i)
                            {
                                if (obj._data[84] == stbLoadData._stbSteelData[i]._data[1])
                                {
                                    //depth_start
                                    obj._data[4] = stbLoadData._stbSteelData[i]._data[4];
                                    //width_start
                                    obj._data[3] = stbLoadData._stbSteelData[i]._data[5];
                                    //depth
                                    obj._data[6] = stbLoadData._stbSteelData[i]._data[4];
                                    //width
                                    obj._data[5] = stbLoadData._stbSteelData[i]._data[5];
                                    //depth_end
                                    obj._data[8] = stbLoadData._stbSteelData[i]._data[4];
                                    //width_end
                                    obj._data[7] = stbLoadData._stbSteelData[i]._data[5];
                                    break;
                                }
                            }

                            intRow++;
                            stbLoadData._stbBeamData.Add(obj);
                        }

                        // Declared once and reassigned for each member. Every iteration creates a
                        // new stbBeamObject before adding it, so no two entries in _stbBeamObject
                        // share one object.
                        stbLoadData.stbBeamObject obj_g;

                        /////////////////
                        // StbMembers
                        /////////////////
                        int iCnt = 0;
                        // Scratch values shared by every coordinate block and every member:
                        // dOffset is reset before each offset parse, dNodeData holds the node
                        // coordinate found by the scan, and strFloor carries the floor text
                        // through the lookup.
                        double dOffset = 0;
                        double dNodeData = 0;
                        string strFloor = "";

                        // Restarts the row counter for members. From here it is the value stored
                        // in _Object[3], beginning at 1 for the first girder.
                        intRow = 1;
                        // Members are read after all sections are in _stbBeamData, because the
                        // floor of each member is found through its section.
                        IEnumerable<XElement> StbMembers = StbModel.Elements("StbMembers");
                        if (null != StbMembers)
                        {
                            //--------------
                            // StbGirders
                            //--------------
                            IEnumerable<XElement> StbGirders = StbMembers.Elements("StbGirders");
                            // Every StbGirder becomes one stbBeamObject. Its part kind comes only
                            // from the member's own isFoundation attribute, not from kind_beam or
                            // isFoundation of the section it references; the foundation pass at
                            // the end can later align the section with its members.
                            foreach (XElement elm in StbGirders.Elements("StbGirder"))
                            {
                                // _Object is a positional string array. Slot 0 holds the line
                                // type, 1 the part kind, 2 the floor code, 3 the row counter and 4
                                // the name. Slots 5/6 hold the start and end node ids and 7 the
                                // section id. Slots 8-13 hold the computed start and end X, Y and
                                // Z, 14 the offset, 15 the level, and 16-43 are blank. Slots 44-49
                                // hold the raw offsets, 50-55 the joint attributes and 56 the
                                // member id. Init must run first so every slot exists.
                                obj_g = new stbLoadData.stbBeamObject();
                                obj_g.Init();
                                XElement eStbGirder = elm;

                                //LINETYPE
                                obj_g._Object[0] = ((int)LINE_TYPE.LN_LINE).ToString();
                                // As for sections, only the exact string "TRUE" marks a foundation
                                // girder. The kind is stored as the enum's integer text, which the
                                // foundation pass parses back with int.TryParse.
                                bool bCheckFoundation = false;
                                if (stbCommonFunc.GetXMLAttribute(eStbGirder, ATTRNAME_ISFOUNDATION) == "TRUE")
                                {
                                    //PARTKIND
                                    obj_g._Object[1] = ((int)MEMBER_TYPE.M_FOUNDATIONGIRDER).ToString();
                                    bCheckFoundation = true;
                                }
                                else
                                {
                                    //PARTKIND
                                    obj_g._Object[1] = ((int)MEMBER_TYPE.M_GIRDER).ToString();
                                }
                                //FHEIGHT
                                obj_g._Object[3] = intRow.ToString();
                                // Foundation girders get a name that starts with F. The first
                                // character is replaced, not prefixed: "G12" becomes "F12". "FG1"
                                // stays "FG1" because it already starts with F, and an empty name
                                // is left empty by the length check.
                                sValue = stbCommonFunc.GetXMLAttribute(eStbGirder, ATTRNAME_NAME);
                                if (true == bCheckFoundation)
                                {
                                    if (0 < sValue.Length && sValue.Substring(0, 1) != "F")
                                    {
                                        sValue = "F" + sValue.Substring(1, sValue.Length - 1);
                                    }
                                }
                                // _Name mirrors slot 4, so it carries the possibly renamed F name.
                                obj_g._Object[4] = sValue;
                                obj_g._Name = obj_g._Object[4];
                                //OX at node (id_node_start)
                                obj_g._Object[5] = stbCommonFunc.GetXMLAttribute(eStbGirder, ATTRNAME_IDNODE_START);
                                //OX at node (id_node_end)
                                obj_g._Object[6] = stbCommonFunc.GetXMLAttribute(eStbGirder, ATTRNAME_IDNODE_END);
                                //OX member (id_seciton)
                                obj_g._Object[7] = stbCommonFunc.GetXMLAttribute(eStbGirder, ATTRNAME_IDSECTION);

                                // Each of the six coordinate blocks reparses the node id into iCnt
                                // and scans _stbNodesData linearly for the first node with that
                                // _nodeID. For X and Y the stored value is the node coordinate
                                // plus the matching offset attribute. For example, node X 6000
                                // with offset_start_X "-150" gives "5850". If the node id is not
                                // an integer, the slot keeps its Init value.
                                if (true == int.TryParse(obj_g._Object[5], out iCnt))
                                {
                                    dOffset = 0;
                                    // double.TryParse sets dOffset to 0 when the attribute is
                                    // missing or unparsable, so a member without offsets sits on
                                    // the node itself. Parsing and the ToString below both use the
                                    // current culture, so the decimal separator follows the
                                    // machine's settings.
                                    double.TryParse(stbCommonFunc.GetXMLAttribute(eStbGirder, ATTRNAME_OFFSET_START_X), out dOffset);
                                    for (int i = 0; i < stbLoadData._stbNodesData.Count(); ++i)
                                    {
                                        if (iCnt == stbLoadData._stbNodesData[i]._nodeID)
                                        {
                                            dNodeData = stbLoadData._stbNodesData[i]._nodeX;
                                            break;
                                        }
                                    }
                                    obj_g._Object[8] = (dOffset + dNodeData).ToString();
                                }
                                if (true == int.TryParse(obj_g._Object[5], out iCnt))
                                {
                                    dOffset = 0;
                                    double.TryParse(stbCommonFunc.GetXMLAttribute(eStbGirder, ATTRNAME_OFFSET_START_Y), out dOffset);
                                    for (int i = 0; i < stbLoadData._stbNodesData.Count(); ++i)
                                    {
                                        if (iCnt == stbLoadData._stbNodesData[i]._nodeID)
                                        {
                                            dNodeData = stbLoadData._stbNodesData[i]._nodeY;
                                            break;
                                        }
                                    }
                                    obj_g._Object[9] = (dOffset + dNodeData).ToString();
                                }
                                if (true == int.TryParse(obj_g._Object[5], out iCnt))
                                {
                                    dOffset = 0;
                                    double.TryParse(stbCommonFunc.GetXMLAttribute(eStbGirder, ATTRNAME_OFFSET_START_Z), out dOffset);
                                    for (int i = 0; i < stbLoadData._stbNodesData.Count(); ++i)
                                    {
                                        if (iCnt == stbLoadData._stbNodesData[i]._nodeID)
                                        {
                                            dNodeData = stbLoadData._stbNodesData[i]._nodeZ;
                                            break;
                                        }
                                    }
                                    obj_g._Object[10] = (dOffset).ToString();
                                }
                                // End coordinates use id_node_end from _Object[6] together with
                                // the offset_end_* attributes, in the same way the start
                                // coordinates use id_node_start.
                                if (true == int.TryParse(obj_g._Object[6], out iCnt))
                                {
                                    dOffset = 0;
                                    double.TryParse(stbCommonFunc.GetXMLAttribute(eStbGirder, ATTRNAME_OFFSET_END_X), out dOffset);
                                    for (int i = 0; i < stbLoadData._stbNodesData.Count(); ++i)
                                    {
                                        if (iCnt == stbLoadData._stbNodesData[i]._nodeID)
                                        {
                                            dNodeData = stbLoadData._stbNodesData[i]._nodeX;
                                            break;
                                        }
                                    }
                                    obj_g._Object[11] = (dOffset + dNodeData).ToString();
                                }
                                if (true == int.TryParse(obj_g._Object[6], out iCnt))
                                {
                                    dOffset = 0;
                                    double.TryParse(stbCommonFunc.GetXMLAttribute(eStbGirder, ATTRNAME_OFFSET_END_Y), out dOffset);
                                    for (int i = 0; i < stbLoadData._stbNodesData.Count(); ++i)
                                    {
                                        if (iCnt == stbLoadData._stbNodesData[i]._nodeID)
                                        {
                                            dNodeData = stbLoadData._stbNodesData[i]._nodeY;
                                            break;
                                        }
                                    }
                                    obj_g._Object[12] = (dOffset + dNodeData).ToString();
                                }
                                if (true == int.TryParse(obj_g._Object[6], out iCnt))
                                {
                                    dOffset = 0;
                                    double.TryParse(stbCommonFunc.GetXMLAttribute(eStbGirder, ATTRNAME_OFFSET_END_Z), out dOffset);
                                    for (int i = 0; i < stbLoadData._stbNodesData.Count(); ++i)
                                    {
                                        if (iCnt == stbLoadData._stbNodesData[i]._nodeID)
                                        {
                                            dNodeData = stbLoadData._stbNodesData[i]._nodeZ;
                                            break;
                                        }
                                    }
                                    obj_g._Object[13] = (dOffset).ToString();
                                }
                                //OFFSET
                                obj_g._Object[14] = stbCommonFunc.GetXMLAttribute(eStbGirder, ATTRNAME_OFFSET);
                                //LEVEL
                                obj_g._Object[15] = stbCommonFunc.GetXMLAttribute(eStbGirder, ATTRNAME_LEVEL);
                                // Slots 16 to 43 are set to empty strings for every girder,
                                // replacing whatever Init placed there, so those columns are
                                // always blank for members read here.
                                obj_g._Object[16] = "";
                                obj_g._Object[17] = "";
                                obj_g._Object[18] = "";
                                obj_g._Object[19] = "";
                                obj_g._Object[20] = "";
                                obj_g._Object[21] = "";
                                obj_g._Object[22] = "";
                                obj_g._Object[23] = "";
                                obj_g._Object[24] = "";
                                obj_g._Object[25] = "";
                                obj_g._Object[26] = "";
                                obj_g._Object[27] = "";
                                obj_g._Object[28] = "";
                                obj_g._Object[29] = "";
                                obj_g._Object[30] = "";
                                obj_g._Object[31] = "";
                                obj_g._Object[32] = "";
                                obj_g._Object[33] = "";
                                obj_g._Object[34] = "";
                                obj_g._Object[35] = "";
                                obj_g._Object[36] = "";
                                obj_g._Object[37] = "";
                                obj_g._Object[38] = "";
                                obj_g._Object[39] = "";
                                obj_g._Object[40] = "";
                                obj_g._Object[41] = "";
                                obj_g._Object[42] = "";
                                obj_g._Object[43] = "";

                                // offset_start_X
                                obj_g._Object[44] = stbCommonFunc.GetXMLAttribute(eStbGirder, ATTRNAME_OFFSET_START_X);
                                // offset_start_Y
                                obj_g._Object[45] = stbCommonFunc.GetXMLAttribute(eStbGirder, ATTRNAME_OFFSET_START_Y);
                                // offset_start_Z
                                obj_g._Object[46] = stbCommonFunc.GetXMLAttribute(eStbGirder, ATTRNAME_OFFSET_START_Z);
                                // offset_end_X
                                obj_g._Object[47] = stbCommonFunc.GetXMLAttribute(eStbGirder, ATTRNAME_OFFSET_END_X);
                                // offset_end_Y
                                obj_g._Object[48] = stbCommonFunc.GetXMLAttribute(eStbGirder, ATTRNAME_OFFSET_END_Y);
                                // offset_end_Z
                                obj_g._Object[49] = stbCommonFunc.GetXMLAttribute(eStbGirder, ATTRNAME_OFFSET_END_Z);
                                // joint_start
                                obj_g._Object[50] = stbCommonFunc.GetXMLAttribute(eStbGirder, ATTRNAME_JOINT_START);
                                // joint_end
                                obj_g._Object[51] = stbCommonFunc.GetXMLAttribute(eStbGirder, ATTRNAME_JOINT_END);
                                // kind_joint_start
                                obj_g._Object[52] = stbCommonFunc.GetXMLAttribute(eStbGirder, ATTRNAME_KIND_JOINT_START);
                                // kind_joint_end
                                obj_g._Object[53] = stbCommonFunc.GetXMLAttribute(eStbGirder, ATTRNAME_KIND_JOINT_END);
                                // joint_id_start
                                obj_g._Object[54] = stbCommonFunc.GetXMLAttribute(eStbGirder, ATTRNAME_JOINT_ID_START);
                                // joint_id_end
                                obj_g._Object[55] = stbCommonFunc.GetXMLAttribute(eStbGirder, ATTRNAME_JOINT_ID_END);

                                // id
                                obj_g._Object[56] = stbCommonFunc.GetXMLAttribute(eStbGirder, ATTRNAME_ID);
                                // _Group is the member id with a leading "#", so id 27 gives
                                // "#27". The raw id text is also kept in slot 56.
                                obj_g._Group = "#" + obj_g._Object[56];

                                // Floor resolution finds the first section in _stbBeamData whose
                                // _secNo equals this member's id_section and turns that section's
                                // floor into a story display code. If id_section is not an integer
                                // or no section matches, _Floor keeps its Init value.
                                if (null != stbLoadData._stbBeamData)
                                {
                                    if (true == int.TryParse(stbCommonFunc.GetXMLAttribute(eStbGirder, ATTRNAME_IDSECTION), out iCnt))
                                    {
                                        for (int i = 0; i < stbLoadData._stbBeamData.Count(); ++i)
                                        {
                                            // RC sections were appended before S and SRC. If an id
                                            // is shared between kinds, this lookup therefore
                                            // resolves to the RC record.
                                            if (stbLoadData._stbBeamData[i]._secNo == iCnt)
                                            {
                                                strFloor = stbLoadData._stbBeamData[i]._floor;
                                                // A blank section floor falls back to the start
                                                // node. The node whose id equals id_node_start gives
                                                // _nodeFloor, and the first story with that storyID
                                                // supplies storyDispCode. If no node or story
                                                // matches, strFloor stays the blank floor text, and
                                                // that blank text becomes the member floor.
                                                if (stbLoadData._stbBeamData[i]._floor.Trim().Length == 0)
                                                {
                                                    // The node scan has no break after a match. Any
                                                    // later node with the same id runs the story search
                                                    // again and can replace strFloor with its own
                                                    // story's code.
                                                    for (int j = 0; j < stbLoadData._stbNodesData.Count(); ++j)
                                                    {
                                                        int iNodeId = 0;
                                                        if (true == int.TryParse(obj_g._Object[5], out iNodeId))
                                                        {
                                                            if (iNodeId == stbLoadData._stbNodesData[j]._nodeID)
                                                            {
                                                                for (int k = 0; k < stbLoadData._stbStoryData.Count(); ++k)
                                                                {
                                                                    if (stbLoadData._stbNodesData[j]._nodeFloor == stbLoadData._stbStoryData[k].storyID)
                                                                    {
                                                                        strFloor = stbLoadData._stbStoryData[k].storyDispCode.ToString();
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // A named floor is matched exactly against
                                                    // storyName. For example, a section floor "2FL" and
                                                    // a story named "2FL" with storyDispCode 3 give "3".
                                                    // When no story name matches, the raw floor name is
                                                    // kept as the floor code.
                                                    for (int j = 0; j < stbLoadData._stbStoryData.Count(); ++j)
                                                    {
                                                        if (strFloor == stbLoadData._stbStoryData[j].storyName)
                                                        {
                                                            strFloor = stbLoadData._stbStoryData[j].storyDispCode.ToString();
                                                            break;
                                                        }
                                                    }
                                                }
                                                // _Floor is set only when a section matched, and the
                                                // section scan stops at that first match.
                                                obj_g._Floor = strFloor;
                                                break;
                                            }
                                        }
                                    }
                                }
                                //FLOor
                                obj_g._Object[2] = obj_g._Floor;

                                // The counter advances after each girder, so _Object[3] runs 1, 2,
                                // 3 across the girders and the beams continue from the next
                                // number.
                                intRow++;
                                stbLoadData._stbBeamObject.Add(obj_g);
                            }

                            //--------------
                            // StbBeams
                            //--------------
                            IEnumerable<XElement> StbBeams = StbMembers.Elements("StbBeams");
                            // Each StbBeam goes through the same steps as a girder. The part kind
                            // is M_BEAM or M_FOUNDATIONBEAM, and the F renaming, coordinate,
                            // blank-slot, joint and floor rules are the same.
                            foreach (XElement elm in StbBeams.Elements("StbBeam"))
                            {
                                obj_g = new stbLoadData.stbBeamObject();
                                obj_g.Init();
                                XElement eStbBeam = elm;

                                //LINETYPE
                                obj_g._Object[0] = ((int)LINE_TYPE.LN_LINE).ToString();
                                bool bCheckFoundation = false;
                                if (stbCommonFunc.GetXMLAttribute(eStbBeam, ATTRNAME_ISFOUNDATION) == "TRUE")
                                {
                                    //PARTKIND
                                    obj_g._Object[1] = ((int)MEMBER_TYPE.M_FOUNDATIONBEAM).ToString();
                                    bCheckFoundation = true;
                                }
                                else
                                {
                                    //PARTKIND
                                    obj_g._Object[1] = ((int)MEMBER_TYPE.M_BEAM).ToString();
                                }
                                //FHEIGHT
                                obj_g._Object[3] = intRow.ToString();
                                // As with girders, a foundation beam named "B3" becomes "F3",
                                // while a name already starting with F or an empty name is kept.
                                sValue = stbCommonFunc.GetXMLAttribute(eStbBeam, ATTRNAME_NAME);
                                if (true == bCheckFoundation)
                                {
                                    if (0 < sValue.Length && sValue.Substring(0, 1) != "F")
                                    {
                                        sValue = "F" + sValue.Substring(1, sValue.Length - 1);
                                    }
                                }
                                obj_g._Object[4] = sValue;
                                obj_g._Name = obj_g._Object[4];
                                //OX at node (id_node_start)
                                obj_g._Object[5] = stbCommonFunc.GetXMLAttribute(eStbBeam, ATTRNAME_IDNODE_START);
                                //OX at node (id_node_end)
                                obj_g._Object[6] = stbCommonFunc.GetXMLAttribute(eStbBeam, ATTRNAME_IDNODE_END);
                                //OX member (id_seciton)
                                obj_g._Object[7] = stbCommonFunc.GetXMLAttribute(eStbBeam, ATTRNAME_IDSECTION);

                                // Coordinate blocks mirror the girder ones: X and Y are node
                                // coordinate plus offset, read from this StbBeam's offset_start_*
                                // and offset_end_* attributes.
                                if (true == int.TryParse(obj_g._Object[5], out iCnt))
                                {
                                    dOffset = 0;
                                    double.TryParse(stbCommonFunc.GetXMLAttribute(eStbBeam, ATTRNAME_OFFSET_START_X), out dOffset);
                                    for (int i = 0; i < stbLoadData._stbNodesData.Count(); ++i)
                                    {
                                        if (iCnt == stbLoadData._stbNodesData[i]._nodeID)
                                        {
                                            dNodeData = stbLoadData._stbNodesData[i]._nodeX;
                                            break;
                                        }
                                    }
                                    obj_g._Object[8] = (dOffset + dNodeData).ToString();
                                }
                                if (true == int.TryParse(obj_g._Object[5], out iCnt))
                                {
                                    dOffset = 0;
                                    double.TryParse(stbCommonFunc.GetXMLAttribute(eStbBeam, ATTRNAME_OFFSET_START_Y), out dOffset);
                                    for (int i = 0; i < stbLoadData._stbNodesData.Count(); ++i)
                                    {
                                        if (iCnt == stbLoadData._stbNodesData[i]._nodeID)
                                        {
                                            dNodeData = stbLoadData._stbNodesData[i]._nodeY;
                                            break;
                                        }
                                    }
                                    obj_g._Object[9] = (dOffset + dNodeData).ToString();
                                }
                                if (true == int.TryParse(obj_g._Object[5], out iCnt))
                                {
                                    dOffset = 0;
                                    double.TryParse(stbCommonFunc.GetXMLAttribute(eStbBeam, ATTRNAME_OFFSET_START_Z), out dOffset);
                                    for (int i = 0; i < stbLoadData._stbNodesData.Count(); ++i)
                                    {
                                        if (iCnt == stbLoadData._stbNodesData[i]._nodeID)
                                        {
                                            dNodeData = stbLoadData._stbNodesData[i]._nodeZ;
                                            break;
                                        }
                                    }
                                    obj_g._Object[10] = (dOffset).ToString();
                                }
                                if (true == int.TryParse(obj_g._Object[6], out iCnt))
                                {
                                    dOffset = 0;
                                    double.TryParse(stbCommonFunc.GetXMLAttribute(eStbBeam, ATTRNAME_OFFSET_END_X), out dOffset);
                                    for (int i = 0; i < stbLoadData._stbNodesData.Count(); ++i)
                                    {
                                        if (iCnt == stbLoadData._stbNodesData[i]._nodeID)
                                        {
                                            dNodeData = stbLoadData._stbNodesData[i]._nodeX;
                                            break;
                                        }
                                    }
                                    obj_g._Object[11] = (dOffset + dNodeData).ToString();
                                }
                                if (true == int.TryParse(obj_g._Object[6], out iCnt))
                                {
                                    dOffset = 0;
                                    double.TryParse(stbCommonFunc.GetXMLAttribute(eStbBeam, ATTRNAME_OFFSET_END_Y), out dOffset);
                                    for (int i = 0; i < stbLoadData._stbNodesData.Count(); ++i)
                                    {
                                        if (iCnt == stbLoadData._stbNodesData[i]._nodeID)
                                        {
                                            dNodeData = stbLoadData._stbNodesData[i]._nodeY;
                                            break;
                                        }
                                    }
                                    obj_g._Object[12] = (dOffset + dNodeData).ToString();
                                }
                                if (true == int.TryParse(obj_g._Object[6], out iCnt))
                                {
                                    dOffset = 0;
                                    double.TryParse(stbCommonFunc.GetXMLAttribute(eStbBeam, ATTRNAME_OFFSET_END_Z), out dOffset);
                                    for (int i = 0; i < stbLoadData._stbNodesData.Count(); ++i)
                                    {
                                        if (iCnt == stbLoadData._stbNodesData[i]._nodeID)
                                        {
                                            dNodeData = stbLoadData._stbNodesData[i]._nodeZ;
                                            break;
                                        }
                                    }
                                    obj_g._Object[13] = (dOffset).ToString();
                                }
                                //OFFSET
                                obj_g._Object[14] = stbCommonFunc.GetXMLAttribute(eStbBeam, ATTRNAME_OFFSET);
                                //LEVEL
                                obj_g._Object[15] = stbCommonFunc.GetXMLAttribute(eStbBeam, ATTRNAME_LEVEL);
                                // Slots 16 to 43 are blanked for every beam, as for girders.
                                obj_g._Object[16] = "";
                                obj_g._Object[17] = "";
                                obj_g._Object[18] = "";
                                obj_g._Object[19] = "";
                                obj_g._Object[20] = "";
                                obj_g._Object[21] = "";
                                obj_g._Object[22] = "";
                                obj_g._Object[23] = "";
                                obj_g._Object[24] = "";
                                obj_g._Object[25] = "";
                                obj_g._Object[26] = "";
                                obj_g._Object[27] = "";
                                obj_g._Object[28] = "";
                                obj_g._Object[29] = "";
                                obj_g._Object[30] = "";
                                obj_g._Object[31] = "";
                                obj_g._Object[32] = "";
                                obj_g._Object[33] = "";
                                obj_g._Object[34] = "";
                                obj_g._Object[35] = "";
                                obj_g._Object[36] = "";
                                obj_g._Object[37] = "";
                                obj_g._Object[38] = "";
                                obj_g._Object[39] = "";
                                obj_g._Object[40] = "";
                                obj_g._Object[41] = "";
                                obj_g._Object[42] = "";
                                obj_g._Object[43] = "";

                                // offset_start_X
                                obj_g._Object[44] = stbCommonFunc.GetXMLAttribute(eStbBeam, ATTRNAME_OFFSET_START_X);
                                // offset_start_Y
                                obj_g._Object[45] = stbCommonFunc.GetXMLAttribute(eStbBeam, ATTRNAME_OFFSET_START_Y);
                                // offset_start_Z
                                obj_g._Object[46] = stbCommonFunc.GetXMLAttribute(eStbBeam, ATTRNAME_OFFSET_START_Z);
                                // offset_end_X
                                obj_g._Object[47] = stbCommonFunc.GetXMLAttribute(eStbBeam, ATTRNAME_OFFSET_END_X);
                                // offset_end_Y
                                obj_g._Object[48] = stbCommonFunc.GetXMLAttribute(eStbBeam, ATTRNAME_OFFSET_END_Y);
                                // offset_end_Z
                                obj_g._Object[49] = stbCommonFunc.GetXMLAttribute(eStbBeam, ATTRNAME_OFFSET_END_Z);
                                // joint_start
                                obj_g._Object[50] = stbCommonFunc.GetXMLAttribute(eStbBeam, ATTRNAME_JOINT_START);
                                // joint_end
                                obj_g._Object[51] = stbCommonFunc.GetXMLAttribute(eStbBeam, ATTRNAME_JOINT_END);
                                // kind_joint_start
                                obj_g._Object[52] = stbCommonFunc.GetXMLAttribute(eStbBeam, ATTRNAME_KIND_JOINT_START);
                                // kind_joint_end
                                obj_g._Object[53] = stbCommonFunc.GetXMLAttribute(eStbBeam, ATTRNAME_KIND_JOINT_END);
                                // joint_id_start
                                obj_g._Object[54] = stbCommonFunc.GetXMLAttribute(eStbBeam, ATTRNAME_JOINT_ID_START);
                                // joint_id_end
                                obj_g._Object[55] = stbCommonFunc.GetXMLAttribute(eStbBeam, ATTRNAME_JOINT_ID_END);

                                // id
                                obj_g._Object[56] = stbCommonFunc.GetXMLAttribute(eStbBeam, ATTRNAME_ID);
                                // Beams are grouped by their own id, as "#" plus slot 56, in the
                                // same way as girders.
                                obj_g._Group = "#" + obj_g._Object[56];

                                // Same floor lookup as for girders: first section whose _secNo
                                // equals id_section, then the story by name, or through the start
                                // node when the section floor is blank.
                                if (null != stbLoadData._stbBeamData)
                                {
                                    if (true == int.TryParse(stbCommonFunc.GetXMLAttribute(eStbBeam, ATTRNAME_IDSECTION), out iCnt))
                                    {
                                        for (int i = 0; i < stbLoadData._stbBeamData.Count(); ++i)
                                        {
                                            if (stbLoadData._stbBeamData[i]._secNo == iCnt)
                                            {
                                                strFloor = stbLoadData._stbBeamData[i]._floor;
                                                if (stbLoadData._stbBeamData[i]._floor.Trim().Length == 0)
                                                {
                                                    for (int j = 0; j < stbLoadData._stbNodesData.Count(); ++j)
                                                    {
                                                        int iNodeId = 0;
                                                        if (true == int.TryParse(obj_g._Object[5], out iNodeId))
                                                        {
                                                            if (iNodeId == stbLoadData._stbNodesData[j]._nodeID)
                                                            {
                                                                for (int k = 0; k < stbLoadData._stbStoryData.Count(); ++k)
                                                                {
                                                                    if (stbLoadData._stbNodesData[j]._nodeFloor == stbLoadData._stbStoryData[k].storyID)
                                                                    {
                                                                        strFloor = stbLoadData._stbStoryData[k].storyDispCode.ToString();
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    for (int j = 0; j < stbLoadData._stbStoryData.Count(); ++j)
                                                    {
                                                        if (strFloor == stbLoadData._stbStoryData[j].storyName)
                                                        {
                                                            strFloor = stbLoadData._stbStoryData[j].storyDispCode.ToString();
                                                            break;
                                                        }
                                                    }
                                                }
                                                obj_g._Floor = strFloor;
                                                break;
                                            }
                                        }
                                    }
                                }
                                //FLOor
                                obj_g._Object[2] = obj_g._Floor;

                                // Beam rows continue the count from the last girder; for example,
                                // with two girders the beams get rows 3, 4 and so on.
                                intRow++;
                                stbLoadData._stbBeamObject.Add(obj_g);
                            }
                        }

                        {
                            // Foundation pass. It runs once, after both member lists are built,
                            // because a section's foundation status depends on all the members
                            // that reference it.
                            for (int i = 0; i < stbLoadData._stbBeamData.Count(); ++i)
                            {
                                // lstBool gets one entry for each member whose id_section parses
                                // and equals this section's _secNo and whose part kind parses. The
                                // entry is true for a foundation girder or beam and false
                                // otherwise. Members whose section or kind text does not parse add
                                // nothing.
                                List<Boolean> lstBool = new List<Boolean>();
                                // Sections already marked as foundation, from their own
                                // isFoundation attribute, are skipped. They are neither counted
                                // again nor renamed by this pass.
                                if (stbLoadData._stbBeamData[i]._partKind != (int)MEMBER_TYPE.M_FOUNDATIONGIRDER &&
                                   stbLoadData._stbBeamData[i]._partKind != (int)MEMBER_TYPE.M_FOUNDATIONBEAM)
                                {
                                    // A nested scan of sections times members. Each member's
                                    // _Object[7] and _Object[1] are reparsed for every section, so
                                    // the cost grows with the product of the two counts.
                                    for (int j = 0; j < stbLoadData._stbBeamObject.Count(); ++j)
                                    {
                                        int iSection = 0;
                                        if (true == int.TryParse(stbLoadData._stbBeamObject[j]._Object[7], out iSection))
                                        {
                                            if (stbLoadData._stbBeamData[i]._secNo == iSection)
                                            {
                                                int iPartKind = 0;
                                                if (true == int.TryParse(stbLoadData._stbBeamObject[j]._Object[1], out iPartKind))
                                                {
                                                    if (iPartKind == (int)MEMBER_TYPE.M_FOUNDATIONGIRDER ||
                                                        iPartKind == (int)MEMBER_TYPE.M_FOUNDATIONBEAM)
                                                    {
                                                        lstBool.Add(true);
                                                    }
                                                    else
                                                    {
                                                        lstBool.Add(false);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // The upgrade needs at least one matching member and no false
                                    // entry. [true, true] upgrades, [true, false] does not, and an
                                    // empty list, meaning no member uses the section, leaves it
                                    // unchanged.
                                    if (0 < lstBool.Count() && -1 == lstBool.IndexOf(false))
                                    {
                                        // BEAM becomes FOUNDATIONBEAM and GIRDER becomes
                                        // FOUNDATIONGIRDER. Any other kind, such as an Init value
                                        // left by an unknown kind_beam, keeps its value, but the
                                        // name below is still changed.
                                        if (stbLoadData._stbBeamData[i]._partKind == (int)MEMBER_TYPE.M_BEAM)
                                        {
                                            stbLoadData._stbBeamData[i]._partKind = (int)MEMBER_TYPE.M_FOUNDATIONBEAM;
                                        }
                                        else if (stbLoadData._stbBeamData[i]._partKind == (int)MEMBER_TYPE.M_GIRDER)
                                        {
                                            stbLoadData._stbBeamData[i]._partKind = (int)MEMBER_TYPE.M_FOUNDATIONGIRDER;
                                        }
                                        // Unlike member names, the section name gets an F
                                        // prepended rather than its first letter replaced. "B1"
                                        // becomes "FB1", and a name that already begins with F
                                        // still gains another.
                                        stbLoadData._stbBeamData[i]._data[0] = "F" + stbLoadData._stbBeamData[i]._data[0];
                                    }
                                }
                            }
                        }
                    }
                }
                // Reached whenever no exception occurred, including when the root is not ST_BRIDGE
                // and nothing was read.
                result = true;
            }
            catch (Exception ex)
            {
                // The exception message is written only to the console. The lists keep everything
                // appended before the failure, and the caller sees false.
                Console.WriteLine(ex.Message.ToString());
            }
            // True after a completed read, false after any exception; the loaded data itself is
            // returned only through the stbLoadData lists.
            return result;
        }
    }
}
