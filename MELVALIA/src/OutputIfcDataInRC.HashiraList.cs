/*
 * Builds one column-list row per column mark and floor from the section list and writes all the
 * rows to the project's Access database in a single call at the end. createHashiraListData sorts
 * the sections by output mark and then by numeric floor code, and skips a section that repeats the
 * mark and floor just written. For each remaining section it reduces main-bar rows 1/3 and 2/4 to
 * a count, a diameter and a grade. When centre and corner values disagree, the difference goes
 * into the diameter-change or extra-bar slots. Hoop types are looked up from small index tables,
 * and every unused field is padded with spaces to its fixed width. Four per-row flags record which
 * slots are already filled, so the second bar row must be handled after the first and before the
 * blank-fill step. Any exception ends the run, is logged, and leaves the table unwritten by this
 * call.
 */
using System;
using System.Data;
using System.Linq;
using SELNORO_COMMON_LIB.DataObject;
using SELNORO_COMMON_LIB.Utility;
using MELVALIA.DataBase;
using MELVALIA.Base;

namespace MELVALIA {
	/// <summary>
	/// IFCデータからAccessデータを出力する
	/// </summary>
	public partial class OutputIfcDataInRC : OutputBase {

		/// <summary>
		/// 柱リストデータを作成する
		/// </summary>
		private void createHashiraListData()
		{
			// Everything below runs inside this try, so any exception is caught here, including a
			// floor code missing from _suityokuKaiDic. Because insertDataTable is called only
			// after the loop, one failing section means no rows from this call reach the table.
			// When the section list is empty, no connection is opened and the table is left as it
			// is.
			try {
				// 柱断面リストの件数が0でない場合
				if (_sectionList.lHashiraDanmen.Count > 0) {
					// Accessに接続するインスタンス
					using (DataBaseAccess access = new DataBaseAccess(createConnectionString(_bukkenName))) {
						// 柱リストテーブルを取得したDataTable
						using (DataTable table = access.getDataTableAll("柱リスト")) {
							// 出力対象の断面データをIFC記号、階表示コード順に並び変え
							var lNewHashiraDanmen = _sectionList.lHashiraDanmen
								.OrderBy(s => StringUtility.ConvertKigoOutLog(s.kigo, s.buiKbn, false, s.ifcIdentifier))
								.ThenBy(s => NumericUtility.ParseInt(s.kaiHyojiCd));
							// SEQ採番用
							int SequenceNo = 0;
							// フープ一般タイプ変換テーブル
							string[,] hoopKinClassification = new string[4, 4] { { "A", "E", "B", "K" }, { "F", "G", "I", "M" }, { "C", "J", "D", "O" }, { "L", "N", "P", "Q" } };
							// フープ仕口タイプ変換テーブル
							string[,] hoopShigutiClassification = new string[3, 3] { { "X", "E", "G" }, { "D", "C", " " }, { "F", " ", "H" } };
							// 記号チェック用
							var kigoCheck = "初期値";
							// kigoCheck and kaiCheck hold the mark and floor code of the last row
							// written; they start from a placeholder mark and an empty floor code.
							var kaiCheck = ""; //階コードチェック用
							// Only the previously written mark and floor are remembered, so a
							// repeat is skipped only when it directly follows in the sorted order.
							foreach (HashiraDanmen hashiraDanmen in lNewHashiraDanmen) {
								// 出力を行うかをチェックするための変数
								var resultKigo = StringUtility.ConvertKigo(hashiraDanmen.kigo, hashiraDanmen.buiKbn);

								// The mark compared here comes from ConvertKigo, not from the
								// ConvertKigoOutLog value used for sorting. Example: sections (C1,
								// floor 3), (C1, floor 3), (C1, floor 4) produce two rows, and the
								// second section is ignored entirely.
								if (!resultKigo.Equals(kigoCheck) || !hashiraDanmen.kaiHyojiCd.Equals(kaiCheck)) {
									kigoCheck = resultKigo;
									kaiCheck = hashiraDanmen.kaiHyojiCd;
									// These flags record which diameter-change slot (1 or 2) and
									// which extra-bar slot (1 or 2) the bar rows have filled. The
									// second bar row uses them to choose slot 2, and the
									// blank-fill step uses them to avoid overwriting filled slots.
									bool keichigaiKekka1Flg = false;
									bool keichigaiKekka2Flg = false;
									bool hosyokekka1Flg = false;
									bool hosyokekka2Flg = false;
									DataRow row = table.NewRow();
									// SequenceNo counts written rows only, so skipped repeats
									// leave no gap: the third written row gets key 3 and SEQ "
									// 3", right-aligned to width 4.
									row["キー"] = ++SequenceNo;
									row["ＳＥＱ"] = string.Format("{0,4}", SequenceNo);
									row["区分Ｃ１"] = "C1";
									// The output mark is left-aligned and padded to 8 characters,
									// e.g. "C1" becomes "C1" followed by six spaces.
									row["記号"] = string.Format("{0,-8}", StringUtility.ConvertKigoOutLog(hashiraDanmen.kigo, hashiraDanmen.buiKbn, true, hashiraDanmen.ifcIdentifier));
									// The floor display value comes from the dictionary keyed by
									// floor code. A missing key throws KeyNotFoundException, which
									// aborts the whole export through the catch below.
									row["階１"] = this._suityokuKaiDic[hashiraDanmen.kaiHyojiCd];
									// string.Format with an alignment and an empty argument yields
									// that many spaces, e.g. "{0,2}" gives two spaces. The same
									// pattern fills every unused fixed-width column in this row.
									row["階２"] = string.Format("{0,2}", "");
									row["コンクリート強度"] = getConcreteKyodoCode(hashiraDanmen.concreteKyodo);
									row["型枠種別"] = string.Format("{0,1}", "");
									// Shape code 2 is written as "R". For it, only the X dimension
									// is stored, as the short side, and the long side is left
									// blank.
									if (NumericUtility.ParseInt(hashiraDanmen.keijo) == 2) {
										//円柱の場合
										#region 円柱の場合
										row["形状コード"] = "R";
										row["断面短辺"] = StringUtility.TryPaserIntRetString(hashiraDanmen.danmenLengthX, 9999, 4);
										row["断面長辺"] = string.Format("{0,4}", "");
										#endregion
									} else {
										row["形状コード"] = string.Format("{0,1}", "");
										row["断面短辺"] = StringUtility.TryPaserIntRetString(hashiraDanmen.danmenLengthX, 9999, 4);
										row["断面長辺"] = StringUtility.TryPaserIntRetString(hashiraDanmen.danmenLengthY, 9999, 4);
									}
									// The counts for rows 1 and 3 are parsed here. The centre and
									// corner values for each row are then combined separately.
									var tyutoShukin1Su = NumericUtility.ParseInt(hashiraDanmen.tyutoShukin1Honsu); //柱主筋1行目　中央
									var tyukyakuShukin1Su = NumericUtility.ParseInt(hashiraDanmen.tyukyakuShukin1Honsu); //柱主筋1行目　隅角
									var tyutoShukin3Su = NumericUtility.ParseInt(hashiraDanmen.tyutoShukin3Honsu); //柱主筋3行目　中央
									var tyukyakuShukin3Su = NumericUtility.ParseInt(hashiraDanmen.tyukyakuShukin3Honsu); //柱主筋3行目　隅角
									//入力値のチェック用に
									//中央角の1行目と3行目
									bool muSum1Flg = true;
									// The emptiness checks use the raw strings, not the parsed
									// numbers, so a count of "0" still counts as given while ""
									// does not.
									if (hashiraDanmen.tyutoShukin1Honsu == "" && hashiraDanmen.tyutoShukin3Honsu == "") {
										muSum1Flg = false;
									}
									//隅角の1行目と3行目
									bool muSum2Flg = true;
									if (hashiraDanmen.tyukyakuShukin1Honsu == "" && hashiraDanmen.tyukyakuShukin3Honsu == "") {
										muSum2Flg = false;
									}
									//本数(積)
									int musuSum1 = 0;
									// When both rows have a nonzero count, the sum is doubled and
									// 4 is subtracted; otherwise it is only doubled. Example: 4
									// and 4 give (4+4)*2-4 = 12, while 5 and 0 give 10.
									if (tyutoShukin1Su != 0 && tyutoShukin3Su != 0) {
										musuSum1 = (tyutoShukin1Su + tyutoShukin3Su) * 2 - 4;
									} else {
										musuSum1 = (tyutoShukin1Su + tyutoShukin3Su) * 2;
									}
									int musuSum2 = 0;
									if (tyukyakuShukin1Su != 0 && tyukyakuShukin3Su != 0) {
										musuSum2 = (tyukyakuShukin1Su + tyukyakuShukin3Su) * 2 - 4;
									} else {
										musuSum2 = (tyukyakuShukin1Su + tyukyakuShukin3Su) * 2;
									}
									//材種1行目本数ALLnull（本数に入れるのはnullかintのみ。中身あれば径、材種あり。）
									bool motuSum1Flg = true;
									// If only one side (centre or corner) has no counts, it takes
									// the other side's total, so the comparison below sees them as
									// equal. If both sides are empty, motuSum1Flg is cleared and
									// every branch that needs counts is skipped.
									if (muSum1Flg == false || muSum2Flg == false) {
										if (muSum1Flg == false && muSum2Flg == false) {
											//1と3行目どちらも0である場合は先に進んでログ
											motuSum1Flg = false;
										} else if (muSum1Flg == false) {
											//1行目=0
											musuSum1 = musuSum2;
										} else {
											//3行目＝0
											musuSum2 = musuSum1;
										}
									}
									//計算結果径に入れるのはnull,径に値あり、材種あり。
									bool keiSumFlg = true;
									string motuKei1 = "";
									// An empty row-1 centre diameter falls back to row 3. A
									// ConvertKei result of two spaces is treated below as no
									// diameter.
									if (hashiraDanmen.tyutoShukin1Kei == "") {
										//1行目の径にnullが入っている場合は3行目を径の値として使う
										motuKei1 = StringUtility.ConvertKei(hashiraDanmen.tyutoShukin3Kei);
									} else {
										//1行目に径の値が入っている場合はそれを使う。
										motuKei1 = StringUtility.ConvertKei(hashiraDanmen.tyutoShukin1Kei);
									}
									string keiSum2 = "";
									if (hashiraDanmen.tyukyakuShukin1Kei == "") {
										//1行目の径にnullが入っている場合は3行目を径の値として使う
										keiSum2 = StringUtility.ConvertKei(hashiraDanmen.tyukyakuShukin3Kei);
									} else {
										//1行目に径の値が入っている場合はそれを使う。
										keiSum2 = StringUtility.ConvertKei(hashiraDanmen.tyukyakuShukin1Kei);
									}
									// If only one diameter is missing, it is copied from the other
									// side. If both are missing, keiSumFlg is cleared so the
									// diameter-change branch cannot be taken.
									if (motuKei1 == "  " || keiSum2 == "  ") {
										if (motuKei1 == "  " && keiSum2 == "  ") {
											//1と3行目どちらも空白である場合は先に進んでログ

											keiSumFlg = false;
										} else if (keiSum2 == "  ") {
											//1行目=空白
											keiSum2 = motuKei1;
										} else {
											//3行目＝空白
											motuKei1 = keiSum2;
										}
									}
									//計算結果径の材種名
									string zaisyuSum1 = "";
									// The grade is taken from row 1, or from row 3 when row 1's
									// grade is empty. The already converted diameter is passed
									// along with it.
									if (hashiraDanmen.tyutoShukin1Zaishu == "") {
										zaisyuSum1 = getAndChkTekkinZaishuCode(hashiraDanmen.tyutoShukin3Zaishu, motuKei1); // 変換前のmodel径
									} else {
										zaisyuSum1 = getAndChkTekkinZaishuCode(hashiraDanmen.tyutoShukin1Zaishu, motuKei1); // 変換前のmodel径
									}
									string zaisyuSum2 = "";
									if (hashiraDanmen.tyukyakuShukin1Zaishu == "") {
										zaisyuSum2 = getAndChkTekkinZaishuCode(hashiraDanmen.tyukyakuShukin3Zaishu, keiSum2); // 変換前のmodel径
									} else {
										zaisyuSum2 = getAndChkTekkinZaishuCode(hashiraDanmen.tyukyakuShukin1Zaishu, keiSum2); // 変換前のmodel径
									}

									// A single-space grade counts as missing, and each side
									// borrows the other's grade. If both are missing, both stay a
									// single space.
									if (zaisyuSum1 == " ") {
										zaisyuSum1 = zaisyuSum2;
									}
									if (zaisyuSum2 == " ") {
										//1行目が空白の場合
										zaisyuSum2 = zaisyuSum1;
									}


									// The first matching branch wins. This one covers equal
									// diameters and equal counts, with both diameters and counts
									// present, and writes only main bar 1.
									if (motuKei1 == keiSum2 && musuSum1 == musuSum2 && keiSumFlg != false && motuSum1Flg != false) {
										//1行目の材種名を材種名に表示して下記以外の項目の違い１に表示できるものは何もしない
										//中央角と隅角の径同じかつ被覆のみ、フープのみ、両方違いない場合,1行目と3行目計算結果があるじょうたい

										row["主筋１材種"] = zaisyuSum1;
										row["主筋１径"] = motuKei1;
										row["主筋１本数"] = StringUtility.TryPaserIntRetString(musuSum1.ToString(), 99, 2);
									} else if (motuKei1 != keiSum2 && keiSumFlg != false) {
										//中央角と隅角の径異なり、かつ上下に径違いをきちんと両方計算できている場合は
										//上または下の材種名を材種名に表示して、上又は下の径を径に表示。
										keichigaiKekka1Flg = true;

										// Diameters differ: main bar 1 takes the centre values,
										// and diameter-change slot 1 records the corner diameter
										// as lower and the centre diameter as upper. Counts are
										// not compared here, so a count difference alongside a
										// diameter difference adds no extra-bar entry. Example:
										// centre 12 × D25 and corner 16 × D22 give main 12 D25 and
										// a change D22 to D25 with count 12.
										row["主筋１材種"] = zaisyuSum1;
										row["主筋１径"] = motuKei1;
										row["主筋１本数"] = StringUtility.TryPaserIntRetString(musuSum1.ToString(), 99, 2);

										row["径違い１下材種"] = zaisyuSum2;
										row["径違い１下径"] = keiSum2;
										row["径違い１上材種"] = zaisyuSum1;
										row["径違い１上径"] = motuKei1;

										// The diameter-change count is the smaller of the two
										// totals.
										if (musuSum1 < musuSum2) {
											row["径違い１本数"] = StringUtility.TryPaserIntRetString(musuSum1.ToString(), 99, 2);
										} else {
											row["径違い１本数"] = StringUtility.TryPaserIntRetString(musuSum2.ToString(), 99, 2);
										}

									} else if (musuSum1 != musuSum2 && motuSum1Flg != false) {
										//中央角と隅角の本数合致しない場合主筋１材種に隅角か中央角のどっちかを入れて,隅角か中央角どっちか多い方の本数の差を補足に計算して表示
										hosyokekka1Flg = true;
										// This branch is reached when counts differ and the
										// diameters are equal or unusable. The smaller side
										// becomes main bar 1, and the difference becomes extra bar
										// 1, with its instruction chosen by which side is larger.
										// Example: centre 12 and corner 16 give main 12 from the
										// centre values and extra "L" 4 with the corner grade and
										// diameter. The reverse case writes "H".
										if (musuSum1 < musuSum2) {
											row["主筋１材種"] = zaisyuSum1;
											row["主筋１径"] = motuKei1;
											row["主筋１本数"] = StringUtility.TryPaserIntRetString(musuSum1.ToString(), 99, 2);

											row["補強１指示"] = "L";
											row["補強１材種"] = zaisyuSum2;
											row["補強１径"] = keiSum2;
											// The extra-bar length is always blank.
											row["補強１長さ"] = string.Format("{0,4}", "");
											int hoso = musuSum2 - musuSum1;
											row["補強１本数"] = StringUtility.TryPaserIntRetString(hoso.ToString(), 99, 2);
										} else {
											row["主筋１材種"] = zaisyuSum2;
											row["主筋１径"] = keiSum2;
											row["主筋１本数"] = StringUtility.TryPaserIntRetString(musuSum2.ToString(), 99, 2);

											row["補強１指示"] = "H";
											row["補強１材種"] = zaisyuSum1;
											row["補強１径"] = motuKei1;
											row["補強１長さ"] = string.Format("{0,4}", "");
											int hoso = musuSum1 - musuSum2;
											row["補強１本数"] = StringUtility.TryPaserIntRetString(hoso.ToString(), 99, 2);
										}
									} else {
										//上記どれにもあてはまらない、材種名を材種名に表示して本数を入れる。
										row["主筋１材種"] = zaisyuSum1;
										// This branch is reached when no counts were given, or
										// when the counts agree but no diameter was found. The
										// centre values are written as they stand.
										row["主筋１径"] = motuKei1;

										// The count is blanked only when neither side had counts;
										// otherwise the total is written even if it is 0.
										if (motuSum1Flg == false) {
											row["主筋１本数"] = string.Format("{0,2}", "");
										} else {
											row["主筋１本数"] = StringUtility.TryPaserIntRetString(musuSum1.ToString(), 99, 2);
										}
									}

									//1行目終わり
									//2行目から
									var tyutoShukin2Su = NumericUtility.ParseInt(hashiraDanmen.tyutoShukin2Honsu); //柱主筋2行目　中央
									// Rows 2 and 4 go through the same reductions as rows 1 and 3,
									// with their own flags and totals.
									var tyukyakuShukin2Su = NumericUtility.ParseInt(hashiraDanmen.tyukyakuShukin2Honsu); //柱主筋2行目　隅角
									var tyutoShukin4Su = NumericUtility.ParseInt(hashiraDanmen.tyutoShukin4Honsu); //柱主筋4行目　中央
									var tyukyakuShukin4Su = NumericUtility.ParseInt(hashiraDanmen.tyukyakuShukin4Honsu); //柱主筋4行目　隅角
									//入力値のチェック用に
									//中央角の2行目と4行目
									bool muSum3Flg = true;
									if (hashiraDanmen.tyutoShukin2Honsu == "" && hashiraDanmen.tyutoShukin4Honsu == "") {
										muSum3Flg = false;
									}
									//隅角の2行目と4行目
									bool muSum4Flg = true;
									if (hashiraDanmen.tyukyakuShukin2Honsu == "" && hashiraDanmen.tyukyakuShukin4Honsu == "") {
										muSum4Flg = false;
									}
									//本数(積)
									int musuSum3 = 0;
									if (tyutoShukin2Su != 0 && tyutoShukin4Su != 0) {
										musuSum3 = (tyutoShukin2Su + tyutoShukin4Su) * 2 - 4;
									} else {
										musuSum3 = (tyutoShukin2Su + tyutoShukin4Su) * 2;
									}
									int musuSum4 = 0;
									if (tyukyakuShukin2Su != 0 && tyukyakuShukin4Su != 0) {
										musuSum4 = (tyukyakuShukin2Su + tyukyakuShukin4Su) * 2 - 4;
									} else {
										musuSum4 = (tyukyakuShukin2Su + tyukyakuShukin4Su) * 2;
									}
									//材種2行目本数ALLnull（本数に入れるのはnullかintのみ。中身あれば径、材種あり。）
									bool motuSum2Flg = true;
									if (muSum3Flg == false || muSum4Flg == false) {
										if (muSum3Flg == false && muSum4Flg == false) {
											//2と4行目どちらも0である場合は先に進んでログ
											motuSum2Flg = false;
										} else if (muSum3Flg == false) {
											//2行目=0
											musuSum3 = musuSum4;
										} else {
											//4行目＝0
											musuSum4 = musuSum3;
										}
									}
									//計算結果径に入れるのはnull,径に値あり、材種あり。
									bool keiSum2Flg = true;
									string motuKei2 = "";
									if (hashiraDanmen.tyutoShukin2Kei == "") {
										//2行目の径にnullが入っている場合は4行目を径の値として使う
										motuKei2 = StringUtility.ConvertKei(hashiraDanmen.tyutoShukin4Kei);
									} else {
										//2行目に径の値が入っている場合はそれを使う。
										motuKei2 = StringUtility.ConvertKei(hashiraDanmen.tyutoShukin2Kei);
									}
									string keiSum4 = "";
									if (hashiraDanmen.tyukyakuShukin2Kei == "") {
										//2行目の径にnullが入っている場合は4行目を径の値として使う
										keiSum4 = StringUtility.ConvertKei(hashiraDanmen.tyukyakuShukin4Kei);
									} else {
										//2行目に径の値が入っている場合はそれを使う。
										keiSum4 = StringUtility.ConvertKei(hashiraDanmen.tyukyakuShukin2Kei);
									}

									if (motuKei2 == "  " || keiSum4 == "  ") {
										if (motuKei2 == "  " && keiSum4 == "  ") {
											//2と4行目どちらも空白である場合は先に進んでログ
											keiSum2Flg = false;
										} else if (keiSum4 == "  ") {
											//2行目=空白
											keiSum4 = motuKei2;
										} else {
											//4行目＝空白
											motuKei2 = keiSum4;
										}
									}
									//こっちはきけい違いの補強用で計算
									string zaisyuSum3 = "";
									if (hashiraDanmen.tyutoShukin2Zaishu == "") {
										zaisyuSum3 = getAndChkTekkinZaishuCode(hashiraDanmen.tyutoShukin4Zaishu, motuKei2); // 変換前のmodel径
									} else {
										zaisyuSum3 = getAndChkTekkinZaishuCode(hashiraDanmen.tyutoShukin2Zaishu, motuKei2); // 変換前のmodel径
									}
									//計算結果径の材種名
									string zaisyuSum4 = "";
									if (hashiraDanmen.tyukyakuShukin2Zaishu == "") {
										zaisyuSum4 = getAndChkTekkinZaishuCode(hashiraDanmen.tyukyakuShukin4Zaishu, keiSum4); // 変換前のmodel径
									} else {
										zaisyuSum4 = getAndChkTekkinZaishuCode(hashiraDanmen.tyukyakuShukin2Zaishu, keiSum4); // 変換前のmodel径
									}

									if (zaisyuSum3 == " ") {
										zaisyuSum3 = zaisyuSum4;
									}
									if (zaisyuSum4 == " ") {
										//2行目が空白の場合
										zaisyuSum4 = zaisyuSum3;
									}
									// This mirrors the equal-values branch of the first bar row,
									// writing main bar 2.
									if (motuKei2 == keiSum4 && musuSum3 == musuSum4 && keiSum2Flg != false && motuSum2Flg != false) {
										//材種名を材種名に表示して下記以外の項目に表示できるものは何もしない
										//中央角と隅角の径同じかつ被覆のみ、フープのみ、両方違いがない場合
										row["主筋２材種"] = zaisyuSum3;
										row["主筋２径"] = motuKei2;
										row["主筋２本数"] = StringUtility.TryPaserIntRetString(musuSum3.ToString(), 99, 2);
									} else if (motuKei2 != keiSum4 && keiSum2Flg != false) {
										//中央角と隅角の径異なり、かつ上下に径違いをきちんと両方計算できている場合は
										//上を材種名に表示して、径に表示。
										row["主筋２材種"] = zaisyuSum3;
										row["主筋２径"] = motuKei2;
										row["主筋２本数"] = StringUtility.TryPaserIntRetString(musuSum3.ToString(), 99, 2);

										// A diameter change from rows 2/4 goes to slot 2 only when
										// rows 1/3 already used slot 1. Otherwise it takes slot 1
										// and sets that flag, so the blank-fill step leaves it
										// alone.
										if (keichigaiKekka1Flg) {
											//一行目でも径違いあり
											keichigaiKekka2Flg = true;
											row["径違い２下材種"] = zaisyuSum4;
											row["径違い２下径"] = keiSum4;
											row["径違い２上材種"] = zaisyuSum3;
											row["径違い２上径"] = motuKei2;
											if (musuSum3 < musuSum4) {
												row["径違い２本数"] = StringUtility.TryPaserIntRetString(musuSum3.ToString(), 99, 2);
											} else {
												row["径違い２本数"] = StringUtility.TryPaserIntRetString(musuSum4.ToString(), 99, 2);
											}
										} else {
											keichigaiKekka1Flg = true;//2行目かつ径違いありで出力
											row["径違い１下材種"] = zaisyuSum4;
											row["径違い１下径"] = keiSum4;
											row["径違い１上材種"] = zaisyuSum3;
											row["径違い１上径"] = motuKei2;
											if (musuSum3 < musuSum4) {
												row["径違い１本数"] = StringUtility.TryPaserIntRetString(musuSum3.ToString(), 99, 2);
											} else {
												row["径違い１本数"] = StringUtility.TryPaserIntRetString(musuSum4.ToString(), 99, 2);
											}
										}
									} else if (musuSum3 != musuSum4 && motuSum2Flg != false) {
										//中央角と隅角の本数合致しない場合主筋２材種に隅角か中央角のどっちかを入れて
										if (musuSum3 < musuSum4) {
											//三と四比べて小さい方の材種、径、本数に小さい方を入れて、三と四を比べて多い方から小さい方をひき、
											//財投と計算して差を追加で入れる(超過)
											row["主筋２材種"] = zaisyuSum3;
											row["主筋２径"] = motuKei2;
											row["主筋２本数"] = StringUtility.TryPaserIntRetString(musuSum3.ToString(), 99, 2);
											//補強１が埋まってる時は補強２に出力
											if (hosyokekka1Flg) {
												// Extra-bar slot 2 is used only when the first bar
												// row already filled slot 1. Otherwise slot 1 is
												// used and its flag is set.
												hosyokekka2Flg = true;
												row["補強２指示"] = "L";
												row["補強２材種"] = zaisyuSum4;
												row["補強２径"] = keiSum4;
												row["補強２長さ"] = string.Format("{0,4}", "");
												int hoso = musuSum4 - musuSum3;
												row["補強２本数"] = StringUtility.TryPaserIntRetString(hoso.ToString(), 99, 2);
											} else {
												hosyokekka1Flg = true;
												row["補強１指示"] = "L";
												row["補強１材種"] = zaisyuSum4;
												row["補強１径"] = keiSum4;
												row["補強１長さ"] = string.Format("{0,4}", "");
												int hoso = musuSum4 - musuSum3;
												row["補強１本数"] = StringUtility.TryPaserIntRetString(hoso.ToString(), 99, 2);
											}
										} else {
											// The corner side is smaller here, so main bar 2 takes
											// the corner values and the extra entry is "H" with
											// the centre grade and diameter.
											row["主筋２材種"] = zaisyuSum4;
											row["主筋２径"] = keiSum4;
											row["主筋２本数"] = StringUtility.TryPaserIntRetString(musuSum4.ToString(), 99, 2);

											if (hosyokekka1Flg) {
												hosyokekka2Flg = true;
												row["補強２指示"] = "H";
												row["補強２材種"] = zaisyuSum3;
												row["補強２径"] = motuKei2;
												row["補強２長さ"] = string.Format("{0,4}", "");
												int hoso = musuSum3 - musuSum4;
												row["補強２本数"] = StringUtility.TryPaserIntRetString(hoso.ToString(), 99, 2);
											} else {
												hosyokekka1Flg = true;
												row["補強１指示"] = "H";
												row["補強１材種"] = zaisyuSum3;
												row["補強１径"] = motuKei2;
												row["補強１長さ"] = string.Format("{0,4}", "");
												int hoso = musuSum3 - musuSum4;
												row["補強１本数"] = StringUtility.TryPaserIntRetString(hoso.ToString(), 99, 2);
											}
										}
									} else {
										//上記どれにもあてはまらない、材種名を材種名に入れて本数を入れる。
										row["主筋２材種"] = zaisyuSum3;
										row["主筋２径"] = motuKei2;
										// As in the first bar row, the count is blank only when
										// neither rows 2 nor 4 gave any counts.
										if (motuSum2Flg == false) {
											row["主筋２本数"] = string.Format("{0,2}", "");
										} else {
											row["主筋２本数"] = StringUtility.TryPaserIntRetString(musuSum3.ToString(), 99, 2);
										}
									}

									//2行目終わり
									//フープ詳細 一般（超寿命から変更：フープ一般）		
									if (hashiraDanmen.hoopkinKei != "" || hashiraDanmen.hoopkinPitch != "") {
										int hoopHoson = 0;
										int hoopHosu = 0;

										// The X and Y hoop counts are each reduced by 2 and
										// clamped at 0 to form row and column indices into the 4x4
										// table. Example: X 4 and Y 3 give cell [2,1]. Counts 0 to
										// 2 all map to index 0, and any count above 5 gives an
										// index of 4 or more, which leaves the type blank.
										hoopHoson = NumericUtility.ParseInt(hashiraDanmen.hoopkinXHonsu) - 2 < 0 ? 0 : NumericUtility.ParseInt(hashiraDanmen.hoopkinXHonsu) - 2;
										hoopHosu = NumericUtility.ParseInt(hashiraDanmen.hoopkinYHonsu) - 2 < 0 ? 0 : NumericUtility.ParseInt(hashiraDanmen.hoopkinYHonsu) - 2;
										if ((hoopHoson >= 0 && hoopHoson < 4) && (hoopHosu >= 0 && hoopHosu < 4)) {
											row["フープ一般タイプ"] = hoopKinClassification[hoopHoson, hoopHosu];
										} else {
											row["フープ一般タイプ"] = string.Format("{0,1}", "");
										}
									} else {
										row["フープ一般タイプ"] = string.Format("{0,1}", "");
									}
									// The diameter is stored first because the grade lookup on the
									// next line reads it back from the row.
									row["フープ一般径"] = StringUtility.ConvertKei(hashiraDanmen.hoopkinKei);
									row["フープ一般材種"] = getAndChkTekkinZaishuCode(hashiraDanmen.hoopkinZaishu, row["フープ一般径"]);
									// The pitch is formatted with limit 999 and width 3.
									row["フープ一般ピッチ"] = StringUtility.TryPaserIntRetString(hashiraDanmen.hoopkinPitch, 999, 3);
									row["フープ一般長さ"] = string.Format("{0,5}", "");
									row["フープ一般溶接"] = string.Format("{0,1}", "");

									//フープ還 ダイヤ（超寿命から変更：ダイヤ筋）
									if (hashiraDanmen.daiaHoopkinKei != "" || hashiraDanmen.daiaHoopkinPitch != "") {
										int hoopHoson = 0;
										int hoopHosu = 0;

										// The diamond hoop counts are used without the -2 offset,
										// so only values 0, 1 and 2 index the 3x3 table; e.g. X 1
										// and Y 2 give cell [1,2]. Some cells of that table hold a
										// single space, which yields a blank type.
										hoopHoson = NumericUtility.ParseInt(hashiraDanmen.daiaHoopkinXHonsu);
										hoopHosu = NumericUtility.ParseInt(hashiraDanmen.daiaHoopkinYHonsu);
										if ((hoopHoson >= 0 && hoopHoson < 3) && (hoopHosu >= 0 && hoopHosu < 3)) {
											row["ダイヤタイプ"] = hoopShigutiClassification[hoopHoson, hoopHosu];
										} else {
											row["ダイヤタイプ"] = string.Format("{0,1}", "");
										}
									} else {
										row["ダイヤタイプ"] = string.Format("{0,1}", "");
									}
									row["ダイヤ径"] = StringUtility.ConvertKei(hashiraDanmen.daiaHoopkinKei);
									// As with the general hoop, the diamond diameter must already
									// be in the row before the grade lookup reads it.
									row["ダイヤ材種"] = getAndChkTekkinZaishuCode(hashiraDanmen.daiaHoopkinZaishu, row["ダイヤ径"]);
									row["ダイヤピッチ"] = StringUtility.TryPaserIntRetString(hashiraDanmen.daiaHoopkinPitch, 999, 3);
									row["ダイヤ長さ"] = string.Format("{0,5}", "");



									//追加
									row["区分Ｃ２"] = "C2";
									// The second-line fields start here; the reference and third
									// main-bar fields are always blank.
									row["参照記号"] = string.Format("{0,8}", "");
									row["参照階"] = string.Format("{0,2}", "");
									row["空白１"] = string.Format("{0,2}", "");
									row["空白２"] = string.Format("{0,5}", "");
									row["主筋３材種"] = string.Format("{0,1}", "");
									row["主筋３径"] = string.Format("{0,2}", "");
									row["主筋３本数"] = string.Format("{0,2}", "");
									//径違い、補強が出力ない場合は出力する
									if (!keichigaiKekka1Flg) {
										row["径違い１下材種"] = string.Format("{0,1}", "");
										row["径違い１下径"] = string.Format("{0,2}", "");
										row["径違い１上材種"] = string.Format("{0,1}", "");
										row["径違い１上径"] = string.Format("{0,2}", "");
										row["径違い１本数"] = string.Format("{0,2}", "");
									}
									if (!keichigaiKekka2Flg) {
										row["径違い２下材種"] = string.Format("{0,1}", "");
										row["径違い２下径"] = string.Format("{0,2}", "");
										row["径違い２上材種"] = string.Format("{0,1}", "");
										row["径違い２上径"] = string.Format("{0,2}", "");
										row["径違い２本数"] = string.Format("{0,2}", "");
									}
									if (!hosyokekka1Flg) {
										row["補強１指示"] = string.Format("{0,1}", "");
										row["補強１材種"] = string.Format("{0,1}", "");
										row["補強１径"] = string.Format("{0,2}", "");
										row["補強１長さ"] = string.Format("{0,4}", "");
										row["補強１本数"] = string.Format("{0,2}", "");
									}
									if (!hosyokekka2Flg) {
										hosyokekka2Flg = true;
										row["補強２指示"] = string.Format("{0,1}", "");
										row["補強２材種"] = string.Format("{0,1}", "");
										row["補強２径"] = string.Format("{0,2}", "");
										row["補強２長さ"] = string.Format("{0,4}", "");
										row["補強２本数"] = string.Format("{0,2}", "");
									}
									row["空白２"] = string.Format("{0,5}", "");
									//増超　ここから	
									//増超フープ詳細
									if (hashiraDanmen.hoopkinShigutiKei != "" || hashiraDanmen.hoopkinShigutiPitch != "") {
										int hoopHoson = 0;
										int hoopHosu = 0;
										// The joint hoop uses the same 4x4 table and the same -2
										// offset as the general hoop, not the 3x3 diamond table.
										hoopHoson = NumericUtility.ParseInt(hashiraDanmen.hoopkinShigutiXHonsu) - 2 < 0 ? 0 : NumericUtility.ParseInt(hashiraDanmen.hoopkinShigutiXHonsu) - 2;
										hoopHosu = NumericUtility.ParseInt(hashiraDanmen.hoopkinShigutiYHonsu) - 2 < 0 ? 0 : NumericUtility.ParseInt(hashiraDanmen.hoopkinShigutiYHonsu) - 2;
										if ((hoopHoson >= 0 && hoopHoson < 4) && (hoopHosu >= 0 && hoopHosu < 4)) {
											row["フープ仕口タイプ"] = hoopKinClassification[hoopHoson, hoopHosu];
										} else {
											row["フープ仕口タイプ"] = string.Format("{0,1}", "");
										}
									} else {
										row["フープ仕口タイプ"] = string.Format("{0,1}", "");
									}
									row["フープ仕口径"] = StringUtility.ConvertKei(hashiraDanmen.hoopkinShigutiKei);
									// The joint diameter is written before its grade for the same
									// read-back reason.
									row["フープ仕口材種"] = getAndChkTekkinZaishuCode(hashiraDanmen.hoopkinShigutiZaishu, row["フープ仕口径"]);
									row["フープ仕口ピッチ"] = StringUtility.TryPaserIntRetString(hashiraDanmen.hoopkinShigutiPitch, 999, 3);
									row["フープ仕口長さ"] = string.Format("{0,5}", "");
									row["フープ仕口溶接"] = string.Format("{0,1}", "");

									row["Ｓサブタイプ"] = string.Format("{0,1}", "");
									row["Ｓサブ材種"] = string.Format("{0,1}", "");
									row["Ｓサブ径"] = string.Format("{0,2}", "");
									row["Ｓサブピッチ"] = string.Format("{0,3}", "");
									row["Ｓサブ長さ"] = string.Format("{0,5}", "");
									// This is the only column explicitly set to DBNull; the other
									// unused columns get spaces.
									row["行色属性"] = System.DBNull.Value;
									row["記号印刷"] = string.Format("{0,1}", "");
									row["フープ一般材種_中子"] = string.Format("{0,1}", "");
									row["フープ一般径_中子"] = string.Format("{0,2}", "");
									row["フープ一般長さ_中子"] = string.Format("{0,5}", "");
									row["フープ仕口材種_中子"] = string.Format("{0,1}", "");
									row["フープ仕口径_中子"] = string.Format("{0,2}", "");
									row["フープ仕口長さ_中子"] = string.Format("{0,5}", "");
									row["集計部位"] = string.Format("{0,2}", "");
									// 「柱種別」を設定
									// 鉄骨の場合は、柱種別に「5」が入る
									// 上記以外は空白
									if (hashiraDanmen.zokusei.Contains("Steel") ||
										hashiraDanmen.zokusei.Contains("鉄骨")) {
										// String.Contains is ordinal and case-sensitive, so only
										// "Steel" with that casing, or "鉄骨", sets the value.
										row["柱種別"] = string.Format("{0,1}", "5");
									} else {
										row["柱種別"] = string.Format("{0,1}", "");
									}
									// The restraint-bar fields are always written blank with their
									// fixed widths.
									row["拘束筋材種"] = string.Format("{0,1}", "");
									row["拘束筋径"] = string.Format("{0,2}", "");
									row["拘束筋ピッチ"] = string.Format("{0,3}", "");
									row["拘束筋長さ"] = string.Format("{0,4}", "");
									row["拘束筋本数"] = string.Format("{0,2}", "");
									//増超　ここまで
									table.Rows.Add(row);
								}
							}
							// 取得したDataTableを洗い替える
							access.insertDataTable("柱リスト", table);
						}
					}
				}
			} catch (Exception ex) {
				// The message is built from the EA002_005 resource and logged at level "E". The
				// exception is not rethrown, so the caller gets no signal apart from the log
				// entry.
				string errorLog = string.Format(Properties.Resources.EA002_005, ex.Message);
				LogUtility.AddMsgList("E", errorLog);
			}

		}

	}
}
