/*
 * Builds a Word report (a DocX) from application input data and the calculator's results. The
 * constructor runs the calculator on the input. GenerateReport then fills a replacement table of
 * formatted values and safety-check tables, loads the master template, prints a table of contents
 * into it and appends one section per template file, each filled by a block generator. Sections
 * for earth pressure, water pressure, fluid force, compressive and tractive checks are added only
 * when the matching input flags are set, and the same flags decide which rows the contents show.
 * Contents page numbers start as placeholder tokens and are replaced as each section's starting
 * page becomes known, while chapter-numbering state is shared by every generator through two list
 * fields.
 */
using Dorlevel.Applications.FutonKago;
using Dorlevel.Applications.FutonKago.Calc;
using Dorlevel.Applications.FutonKago.Data;
using Dorlevel.Geometry;
using Dorlevel.Print.DocXUtils;
using Novacode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace FutonKago.Prints
{
    /// <summary>
    /// Word文書を生成するクラス
    /// </summary>
    public class DocumentManager
    {
        /// <summary>
        /// Holds the application base directory with the constructor's folder text appended
        /// directly, so that text must supply any leading separator; template file names are added
        /// after a backslash.
        /// </summary>
        private string _templateFolder;
        /// <summary>
        /// Built once by GenerateReport before any section is generated and handed to each section
        /// generator; it is null until then.
        /// </summary>
        private ReplacementTable _replacementTable;
        private FutonKagoApplicationData _applicationData;
        /// <summary>
        /// 計算結果のデータ
        /// </summary>
        private FutonKagoApplicationResultData _resultData;

        /// <summary>
        /// Used in the constructor to derive _resultData from the application data.
        /// </summary>
        private FutonKagoCalculator _calculator = new FutonKagoCalculator();

        /// <summary>
        /// 章番号を管理するオブジェクト
        /// </summary>
        private List<ChapterInfo> _chapterInfos = new List<ChapterInfo>();
        /// <summary>
        /// Holds five counters starting at zero. They are passed with _chapterInfos to each
        /// generator's Print, so numbering carries on from one section to the next rather than
        /// restarting per template.
        /// </summary>
        private List<int> _chapterCounter = new int[5].ToList();
        /// <summary>
        /// Maps figure names to values passed to ReplaceWithImage; GenerateReport looks up fixed
        /// keys and skips any figure whose key is absent.
        /// </summary>
        private Dictionary<string, string> _imageList;

        /// <param name="applicationData"></param>
        /// <param name="resultData"></param>
        /// <param name="templateFolder"></param>
        /// <param name="imageList"></param>
        public DocumentManager(FutonKagoApplicationData applicationData, FutonKagoApplicationResultData resultData, string templateFolder, Dictionary<string, string> imageList)
        {
            _applicationData = applicationData;
            // The results used throughout the report come from running the calculator on the
            // application data at construction time.
            _resultData = _calculator.Calc(_applicationData);
            _templateFolder = AppDomain.CurrentDomain.BaseDirectory + templateFolder;
            _imageList = imageList;
        }

        /// <summary>
        /// Returns the replacement table for the contents page: four header values plus a row table
        /// under "TBL_TableOfContens". Numbers are given in order only to included chapters, so
        /// they stay consecutive; e.g. with earth pressure off and water pressure on, the
        /// water-pressure chapter becomes number 4.
        /// </summary>
        public ReplacementTable GetTableOfContens()
        {
            ReplacementTable table = new ReplacementTable();
            table.Add("businessName", _applicationData.businessName);
            table.Add("fieldName", _applicationData.fieldName);
            table.Add("reportTitle", _applicationData.reportName);
            table.Add("corporateName", _applicationData.corporateName);
            DocumentTable table_tbl_1 = new DocumentTable(0);

            int chapterNumber = 0;

            // The first three chapters always appear and have fixed page text; later chapters get
            // tokens that GenerateReport replaces with real page numbers once they are known.
            table_tbl_1.AddRow(GenerateTableOfContentsRow(ref chapterNumber, "設計条件", "1"));
            table_tbl_1.AddRow(GenerateTableOfContentsRow(ref chapterNumber, "計算結果", "2"));
            table_tbl_1.AddRow(GenerateTableOfContentsRow(ref chapterNumber, "自重の算出", "3"));
            // Optional chapters appear only when their flag is set, in the same order
            // GenerateReport appends their sections.
            if (_applicationData.ConsidersEarthPressure)
            {
                table_tbl_1.AddRow(GenerateTableOfContentsRow(ref chapterNumber, "背面に作用する土圧の算出", "#toc_p_ConsidersEarthPressure#"));
            }
            if (_applicationData.ConsidersWaterPressure)
            {
                table_tbl_1.AddRow(GenerateTableOfContentsRow(ref chapterNumber, "静水圧の算出", "#toc_p_ConsidersWaterPressure#"));
            }
            if (_applicationData.ConsidersFruid)
            {
                table_tbl_1.AddRow(GenerateTableOfContentsRow(ref chapterNumber, "流体力の算出", "#toc_p_ConsidersFruid#"));
            }
            // The total-load and external-stability chapters always appear but still use tokens,
            // because their pages depend on which optional sections come before them.
            table_tbl_1.AddRow(GenerateTableOfContentsRow(ref chapterNumber, "作用荷重の集計", "#toc_p_TotalLoad#"));
            if (_applicationData.CalculatesCompressive)
            {
                table_tbl_1.AddRow(GenerateTableOfContentsRow(ref chapterNumber, "内的安定(袋体の圧縮耐力)に対する検討", "#toc_p_CalculatesCompressive#"));
            }
            table_tbl_1.AddRow(GenerateTableOfContentsRow(ref chapterNumber, "外的安定に対する検討", "#toc_p_Outside#"));
            if (_applicationData.CalculatesTractive)
            {
                table_tbl_1.AddRow(GenerateTableOfContentsRow(ref chapterNumber, "掃流力に対する検討", "#toc_p_CalculatesTractive#"));
            }
            table.Add("TBL_TableOfContens", table_tbl_1);
            return table;
        }

        /// <summary>
        /// Increments the caller's counter through ref, so each call numbers its row one higher
        /// than the last. Returns a two-column row with the numbered, dot-padded title in col1 and
        /// the page text in col2.
        /// </summary>
        private DocumentRow GenerateTableOfContentsRow(ref int chapterNumber, string name, string page)
        {
            chapterNumber++;

            // 章番号の生成
            string chapterNumberString = Encoding.GetEncoding(932).GetByteCount(chapterNumber.ToString()).ToString();
            // Right-aligns the number in a width of two, so 3 becomes " 3" and 12 stays "12"; this
            // value replaces the one computed on the line above.
            chapterNumberString = string.Format("{0, 2}", chapterNumber);

            // 章番号の右部分を算出
            int nameByteCount = Encoding.GetEncoding(932).GetByteCount(name.ToString());
            // ･の作成
            string nameDot = "";
            // Writes 86 minus the title's bytes minus 2 dots, e.g. 86 − 8 − 2 = 76 for "設計条件"; a
            // title of 84 bytes or more gets no dots.
            for (int i = 0; i < 86 - nameByteCount - 2; i++)
            {
                nameDot += "･";
            }

            return new DocumentRow(new object[][]
            {
                new object[]{ "col1", chapterNumberString + ".  " + name.ToString() + "  " + nameDot },
                new object[]{ "col2", page }
            });
        }

        /// <summary>
        /// Builds the values substituted into the section templates. Most keys are added in both
        /// branches of their condition, with "―" when the input does not apply, so they exist
        /// whatever the flags are. It also builds TBL_1, with per-row stability results when the
        /// structure is divided, and TBL_2, which sums up each safety check as value, sign, limit
        /// and OK/OUT.
        /// </summary>
        private ReplacementTable getReplacementTable()
        {
            ReplacementTable replacementTable = new ReplacementTable();

            // Lengths are multiplied by 1000 and printed in the default format, e.g. 1.5 becomes
            // "1500".
            replacementTable.Add("H1", (_applicationData.H1 * 1000.0).ToString());
            replacementTable.Add("B1", (_applicationData.B1 * 1000.0).ToString());

            replacementTable.Add("B2", (_applicationData.B2 * 1000.0).ToString());
            if (_applicationData.RetainingWall != RetainingWallType.Free)
            {
                replacementTable.Add("N1", _applicationData.N1.ToString("0.00"));
            }
            else
            {
                // The custom format has no digit placeholder, so the number's digits are not
                // printed and the dash appears in their place.
                replacementTable.Add("N1", _applicationData.N1.ToString("―"));
            }

            replacementTable.Add("gammac", _applicationData.GammaC.ToString("0.0"));
            replacementTable.Add("ct", _applicationData.Ct.ToString("0.0"));

            // Key my0 takes the My3 value.
            replacementTable.Add("my0", _applicationData.My3.ToString("0.00"));
            if (_applicationData.DividesKago)
            {
                replacementTable.Add("my1", _applicationData.My1.ToString("0.00"));

                if (_applicationData.ConsidersEarthPressure)
                {
                    replacementTable.Add("my2", _applicationData.My2.ToString("0.00"));
                }
                else
                {
                    replacementTable.Add("my2", "―");
                }
            }
            else
            {
                replacementTable.Add("my1", "―");
                replacementTable.Add("my2", "―");
            }

            if (_applicationData.ConsidersEarthPressure)
            {
                replacementTable.Add("h0", (_applicationData.H0 * 1000.0).ToString());
                replacementTable.Add("bt", (_applicationData.Bt * 1000.0).ToString());
                replacementTable.Add("l1", (_applicationData.L1 * 1000.0).ToString());

                if (_applicationData.ConsidersL2)
                {
                    replacementTable.Add("l2", (_applicationData.L2 * 1000.0).ToString());
                }
                else
                {
                    replacementTable.Add("l2", "―");
                }

                replacementTable.Add("q", _applicationData.Q.ToString("0.0"));

                if (_applicationData.H0 == 0.0)
                {
                    // With H0 equal to zero, n2 shows the dash through the same digit-free format
                    // used for N1.
                    replacementTable.Add("n2", _applicationData.N2.ToString("―"));
                }
                else
                {
                    replacementTable.Add("n2", _applicationData.N2.ToString("0.00"));
                }
                replacementTable.Add("phi", _applicationData.Phi.ToString("0.0"));
                replacementTable.Add("delta", _applicationData.Delta.ToString("0.0"));
                replacementTable.Add("gammas", _applicationData.GammaS.ToString("0.0"));
                replacementTable.Add("pitch", _applicationData.KusabiPitch.ToString("0.0"));

                // MoriOrKiri is added only inside the earth-pressure branch, so it has no entry
                // when earth pressure is off.
                if(_applicationData.ConsidersEarthPressureCutting)
                {
                    replacementTable.Add("MoriOrKiri", "切土部土圧");
                }
                else
                {
                    replacementTable.Add("MoriOrKiri", "盛土部土圧");
                }
                
            }
            else
            {
                replacementTable.Add("h0", "―");
                replacementTable.Add("bt", "―");
                replacementTable.Add("l1", "―");
                replacementTable.Add("l2", "―");
                replacementTable.Add("q", "―");
                replacementTable.Add("n2", "―");
                replacementTable.Add("phi", "―");
                replacementTable.Add("delta", "―");
                replacementTable.Add("gammas", "―");
                replacementTable.Add("pitch", "―");
            }

            // The cutting values depend only on ConsidersEarthPressureCutting, not on
            // ConsidersEarthPressure.
            if (_applicationData.ConsidersEarthPressureCutting)
            {
                replacementTable.Add("bc", (_applicationData.Bc * 1000.0).ToString());
                replacementTable.Add("n3", _applicationData.N3.ToString("0.00"));
                replacementTable.Add("deltaD", _applicationData.DeltaDash.ToString("0.0"));
            }
            else
            {
                replacementTable.Add("bc", "―");
                replacementTable.Add("n3", "―");
                replacementTable.Add("deltaD", "―");
            }

            if (_applicationData.ConsidersWaterShield)
            {
                replacementTable.Add("h2", (_applicationData.H2 * 1000.0).ToString());
            }
            else
            {
                replacementTable.Add("h2", "―");
            }

            if (_applicationData.ConsidersFrontWater)
            {
                replacementTable.Add("hd", (_applicationData.Hd * 1000.0).ToString());
                replacementTable.Add("df", (_applicationData.Df * 1000.0).ToString());
                replacementTable.Add("gammacw", _applicationData.GammaCW.ToString("0.0"));

                if (_applicationData.ConsidersEarthPressure)
                {
                    replacementTable.Add("gammasw", _applicationData.GammaSW.ToString("0.0"));
                }
                else
                {
                    replacementTable.Add("gammasw", "―");
                }
            }
            else
            {
                replacementTable.Add("hd", "―");
                replacementTable.Add("df", "―");
                replacementTable.Add("gammacw", "―");
                replacementTable.Add("gammasw", "―");
            }

            if (_applicationData.ConsidersWaterPressure)
            {
                replacementTable.Add("gammaw", _applicationData.GammaW.ToString("0.0"));
            }
            else
            {
                replacementTable.Add("gammaw", "―");
            }


            if (_applicationData.ConsidersFruid || _applicationData.CalculatesTractive)
            {
                replacementTable.Add("vd1", _applicationData.Vd1.ToString("0.00"));
            }
            else
            {
                replacementTable.Add("vd1", "―");
            }

            // vd2 is shown only when fluid or tractive force is considered and earth pressure is
            // not. It also needs either no water shield with nonzero Hd, or a water shield with H2
            // above Df. E.g. with the shield on and Df 1.5, H2 2.0 shows vd2, while H2 1.0 shows
            // the dash.
            if ((_applicationData.ConsidersFruid || _applicationData.CalculatesTractive)
                && (_applicationData.ConsidersEarthPressure == false)
                && ((_applicationData.ConsidersWaterShield == false && _applicationData.Hd != 0.0) || (_applicationData.ConsidersWaterShield && _applicationData.H2 > _applicationData.Df)))
            {
                replacementTable.Add("vd2", _applicationData.Vd2.ToString("0.00"));
            }
            else
            {
                replacementTable.Add("vd2", "―");
            }

            if (_applicationData.ConsidersFruid)
            {
                replacementTable.Add("cd", _applicationData.Cd.ToString("0.00"));
                replacementTable.Add("rho", _applicationData.Rho.ToString("0.00"));
            }
            else
            {
                replacementTable.Add("cd", "―");
                replacementTable.Add("rho", "―");
            }

            if (_applicationData.CalculatesTractive)
            {
                // An empty format string acts like the general format, so Dm times 1000 prints
                // without fixed decimals, e.g. 0.15 becomes "150".
                replacementTable.Add("dm", (_applicationData.Dm * 1000.0).ToString(""));
                replacementTable.Add("taud", _applicationData.TauD.ToString("0.00"));
                replacementTable.Add("s", _applicationData.s.ToString("0.00"));
                replacementTable.Add("g", _applicationData.g.ToString("0.00"));
            }
            else
            {
                replacementTable.Add("dm", "―");
                replacementTable.Add("taud", "―");
                replacementTable.Add("s", "―");
                replacementTable.Add("g", "―");
            }

            replacementTable.Add("calcDm1", _resultData.Tractive.Dm1.ToString("0.000"));
            // calcDm2 prints 0.000 when Dm2 is null, while targetDm below falls back to Dm1 alone.
            replacementTable.Add("calcDm2", (_resultData.Tractive.Dm2 ?? 0.0).ToString("0.000"));

            if (_resultData.Tractive.Safe)
            {
                replacementTable.Add("tractivesafe", "OK");
                replacementTable.Add("inequality", "≧");
            }
            else
            {
                replacementTable.Add("tractivesafe", "OUT");
                replacementTable.Add("inequality", "＜");
            }
            // Takes the larger of the two when Dm2 exists, e.g. Dm1 0.120 and Dm2 0.150 give
            // "0.150".
            var targetDm = _resultData.Tractive.Dm2 != null ? Math.Max(_resultData.Tractive.Dm1, (double)_resultData.Tractive.Dm2) : _resultData.Tractive.Dm1;
            replacementTable.Add("targetDm", targetDm.ToString("0.000"));

            // Each row fills col1 to col6 plus col2.5, which holds the second part of the symbol
            // in col2 (F with p, s, o or b; q with max; D with m).
            DocumentTable tableSafety = new DocumentTable(1);

            if (_applicationData.CalculatesCompressive)
            {
                string safeCompressive = _resultData.Compressive.Safe ? "OK" : "OUT";
                string inequalityCompressive = _resultData.Compressive.Safe ? "≧" : "＜";
                tableSafety.AddRow(new object[][]
                {
                    new object[]{ "col1", "圧縮耐力" },
                    new object[]{ "col2", "F" },
                    new object[]{ "col2.5", "p" },
                    new object[]{ "col3", _resultData.Compressive.Fs.ToString("0.000")},
                    new object[]{ "col4", inequalityCompressive },
                    new object[]{ "col5", _applicationData.CompressiveSafetyFactor.ToString("0.00") },
                    new object[]{ "col6", safeCompressive}
                });
            }
            // 外的安定の算出結果
            if (_applicationData.DividesKago)
            {
                // When the structure is divided, sliding and overturning results go into TBL_1 as
                // one row per row index, and TBL_2 gets no sliding or overturning rows.
                DocumentTable tableEachRow = new DocumentTable(1);

                // Runs from N−1 down to 0, so the highest index comes first and col1 shows 1-based
                // numbers; e.g. N = 3 gives rows 3, 2, 1. EachRow and RowN must each hold at least
                // N entries.
                for (int i = _applicationData.N - 1; 0 <= i; i--)
                {
                    string safeSliding = _resultData.EachRow[i].Sliding.Safe ? "OK" : "OUT";
                    string safeOverturning = _resultData.EachRow[i].Overturning.Safe ? "OK" : "OUT";
                    DocumentRow row = new DocumentRow();
                    row.AddColumn("col1", (i + 1).ToString());
                    row.AddColumn("col2", _resultData.EachRow[i].Sliding.Fs.ToString("0.000"));
                    row.AddColumn("col3", safeSliding);
                    row.AddColumn("col4", _resultData.EachRow[i].Overturning.DorE.ToString("0.000"));
                    // The limit is RowN[i]·B/3, e.g. RowN 2 and B 1.2 give 0.800. The sign is
                    // worked out here from the two values, while OK/OUT comes from the
                    // calculator's Overturning.Safe.
                    string safeOver = _resultData.EachRow[i].Overturning.DorE <= _applicationData.RowN[i] * _applicationData.B / 3.0 ? "≦" : "＞";
                    row.AddColumn("col5", safeOver);
                    row.AddColumn("col6", (_applicationData.RowN[i] * _applicationData.B / 3.0).ToString("0.000"));
                    row.AddColumn("col7", safeOverturning);
                    tableEachRow.AddRow(row);
                }
                replacementTable.Add("TBL_1", tableEachRow);
            }
            else
            {
                // An undivided structure reports only EachRow[0] for sliding and overturning.
                string safeSliding = _resultData.EachRow[0].Sliding.Safe ? "OK" : "OUT";
                string safeequalitySliding = _resultData.EachRow[0].Sliding.Safe ? "≧" : "＜";
                string safeOverturningDorE = _resultData.EachRow[0].Overturning.SafeDorE ? "OK" : "OUT";
                string safeequalityDorE = "";
                // The direction of the inequality depends on the reference method. With the first
                // two methods, a safe result is "value ≦ tolerance". With the standard-drawings
                // method it is "|e| ≦ B/6" for α ≥ 0 and "d ＞ B/2" for α < 0, as the calculator checks.
                // Any other method leaves the symbol empty.
                switch (_applicationData.OverturningEvaluateMethod)
                {
                case ReferencesBookType.Rubblenet:
                case ReferencesBookType.Jakago:
                    safeequalityDorE = _resultData.EachRow[0].Overturning.SafeDorE ? "≦" : "＞";
                    break;
                case ReferencesBookType.Dourodokou:
                    // E.g. α = −0.1 with a safe result: SafeDorE (true) differs from α ≥ 0
                    // (false), so "＞" is shown.
                    safeequalityDorE = _resultData.EachRow[0].Overturning.SafeDorE == (_resultData.EachRow[0].Alpha >= 0) ? "≦" : "＞";
                    break;
                }

                tableSafety.AddRow(new object[][]
                {
                    new object[]{ "col1", "滑動" },
                    new object[]{ "col2", "F" },
                    new object[]{ "col2.5", "s" },
                    new object[]{ "col3", _resultData.EachRow[0].Sliding.Fs.ToString("0.000")},
                    new object[]{ "col4", safeequalitySliding },
                    new object[]{ "col5", _applicationData.SlidingSafetyFactor.ToString("0.00") },
                    new object[]{ "col6", safeSliding}
                });

                // Only the Jakago method adds an overturning safety-factor row, and it goes before
                // the eccentricity row.
                if (_applicationData.OverturningEvaluateMethod == ReferencesBookType.Jakago)
                {
                    string safeOverturningFs = _resultData.EachRow[0].Overturning.SafeFs ? "OK" : "OUT";
                    string safeequalityFs = _resultData.EachRow[0].Overturning.SafeFs ? "≧" : "＜";
                    tableSafety.AddRow(new object[][]
                    {
                        new object[]{ "col1", "転倒" },
                        new object[]{ "col2", "F" },
                        new object[]{ "col2.5", "o" },
                        new object[]{ "col3", _resultData.EachRow[0].Overturning.Fs.ToString("0.000")},
                        new object[]{ "col4", safeequalityFs },
                        new object[]{ "col5", _applicationData.OverturningSafetyFactor.ToString("0.00") },
                        new object[]{ "col6", safeOverturningFs}
                    });
                }

                // This overturning row is added for every method. Its symbol comes from
                // GetSymbolDorE, col2.5 stays empty, and the limit is the calculator's
                // ToleranceDorE.
                tableSafety.AddRow(new object[][]
                {
                    new object[]{ "col1", "転倒" },
                    new object[]{ "col2", _applicationData.GetSymbolDorE() },
                    new object[]{ "col2.5", "" },
                    new object[]{ "col3", _resultData.EachRow[0].Overturning.DorE.ToString("0.000")},
                    new object[]{ "col4", safeequalityDorE },
                    new object[]{ "col5", _resultData.EachRow[0].Overturning.ToleranceDorE.ToString("0.000") },
                    new object[]{ "col6", safeOverturningDorE}
                });
            }

            // 最大接地圧の算出 or 支持力の算出
            if (_applicationData.BearingCapacityEvaluateMethod == ReferencesBookType.Dourodokou ||
                _applicationData.BearingCapacityEvaluateMethod == ReferencesBookType.Jakago)
            {
                // For these two methods the check compares the maximum ground pressure with qa: a
                // safe result reads qmax ≦ qa, with qa shown to one decimal.
                string valSymbol = "q";
                string valSubSymbol = "max";
                string safeequality = _resultData.Bearing.Safe ? "≦" : "＞";
                string value = _resultData.Bearing.QMax.ToString("0.000");
                string safetyFactor = _applicationData.SmallQa.ToString("0.0");
                string safe = _resultData.Bearing.Safe ? "OK" : "OUT";

                tableSafety.AddRow(new object[][]
                {
                    new object[]{ "col1", "支持力" },
                    new object[]{ "col2", valSymbol },
                    new object[]{ "col2.5", valSubSymbol },
                    new object[]{ "col3", value},
                    new object[]{ "col4", safeequality },
                    new object[]{ "col5", safetyFactor },
                    new object[]{ "col6", safe}
                });
            }
            else
            {
                // Any other method compares the bearing safety factor with the required factor, a
                // safe result reading Fb ≧ the factor.
                string valSymbol = "F";
                string valSubSymbol = "b";
                string safeequality = _resultData.Bearing.Safe ? "≧" : "＜";
                string value = _resultData.Bearing.Fs.ToString("0.000");
                string safetyFactor = _applicationData.BearingSafetyFactor.ToString("0.00");
                string safe = _resultData.Bearing.Safe ? "OK" : "OUT";

                tableSafety.AddRow(new object[][]
                {
                    new object[]{ "col1", "支持力" },
                    new object[]{ "col2", valSymbol },
                    new object[]{ "col2.5", valSubSymbol },
                    new object[]{ "col3", value},
                    new object[]{ "col4", safeequality },
                    new object[]{ "col5", safetyFactor },
                    new object[]{ "col6", safe}
                });
            }

            // 掃流力の算出
            if (_applicationData.CalculatesTractive)
            {
                string safeTractiveDm2 = _resultData.Tractive.Safe ? "OK" : "OUT";
                string safeequalityTractiveDm2 = _resultData.Tractive.Safe ? "≧" : "＜";
                // Same value as targetDm; col3 shows the input Dm and col5 this required size.
                double valueTractiveDm2 = _resultData.Tractive.Dm2 != null ? Math.Max(_resultData.Tractive.Dm1, (double)_resultData.Tractive.Dm2) : _resultData.Tractive.Dm1;
                tableSafety.AddRow(new object[][]
                {
                    new object[]{ "col1", "掃流力" },
                    new object[]{ "col2", "D" },
                    new object[]{ "col2.5", "m" },
                    new object[]{ "col3", _applicationData.Dm.ToString("0.000")},
                    new object[]{ "col4", safeequalityTractiveDm2 },
                    new object[]{ "col5", valueTractiveDm2.ToString("0.000") },
                    new object[]{ "col6", safeTractiveDm2}
                });
            }

            // TBL_2 is always added; with a divided structure and no compressive or tractive
            // check, it holds only the bearing row.
            replacementTable.Add("TBL_2", tableSafety);

            return replacementTable;
        }

        /// <summary>
        /// 報告書を作成する
        /// </summary>
        /// <returns>word文書</returns>
        public DocX GenerateReport()
        {
            // Tracks the current page: 1 for the contents, after which each generator can advance
            // it through ref while printing.
            int page = 0;
            DocXHelper docXHelper = new DocXHelper("#@", "#", "##", "##");
            // Built before any section so that every generator receives the same filled table.
            _replacementTable = getReplacementTable();

            // テンプレートを読み込む
            DocX mainDocX = DocX.Load(_templateFolder + @"\master.docx");
            // デフォルトで入っている段落を削除
            mainDocX.Paragraphs[mainDocX.Paragraphs.Count - 1].Remove(false);

            // 目次
            page = 1;
            // The contents are printed into the master document itself through the DocX overload,
            // so the tokens that later ReplaceText calls look for are in mainDocX.
            generateDocumentBlock(new Generators.AutoDocumentBlockGenerator(GetTableOfContens()), mainDocX, ref page);

            // 設計条件
            mainDocX.InsertDocument(generateDocumentBlock(new Generators.DesignConditionBlockGenerator(_replacementTable, _applicationData, _resultData), "設計条件.docx", ref page));
            // Moves past the design conditions; no page break is inserted at this point.
            page++;

            // 計算結果
            DocX docxresult = generateDocumentBlock(new Generators.ResultBlockGenerator(_replacementTable, _applicationData, _resultData), "計算結果.docx", ref page);
            // Figures replace their tokens in the section document before it is inserted; when the
            // key is missing, this code leaves "#Graph#" as the template has it.
            if (_imageList.ContainsKey("検討断面図"))
            {
                docXHelper.ReplaceWithImage(docxresult, "#Graph#", _imageList["検討断面図"], 100, 100);
            }
            mainDocX.InsertDocument(docxresult);
            // Each section ends with a page break and a page increment, so the next section's
            // token gets the page on which that section starts.
            mainDocX.InsertPageBreak();
            page++;

            // 自重
            mainDocX.InsertDocument(generateDocumentBlock(new Generators.WallLoadBlockGenerator(
                _replacementTable, _applicationData, _resultData, _templateFolder), "自重の算出.docx", ref page));
            mainDocX.InsertPageBreak();
            page++;

            // 土圧
            if (_applicationData.ConsidersEarthPressure)
            {
                // The page is written into the contents before the section is generated, so it is
                // the section's starting page; doing it after generateDocumentBlock would include
                // any pages the generator counted.
                mainDocX.ReplaceText("#toc_p_ConsidersEarthPressure#", page.ToString());
                var docx = generateDocumentBlock(new Generators.EarthPressureBlockGenerator(
                _replacementTable, _applicationData, _resultData, _templateFolder), "背面に作用する土圧の算出.docx", ref page);
                if (_imageList.ContainsKey("土圧作用位置図"))
                {
                    docXHelper.ReplaceWithImage(docx, "#Figure4#", _imageList["土圧作用位置図"], 100, 100);
                }
                if (_imageList.ContainsKey("土圧関係図"))
                {
                    docXHelper.ReplaceWithImage(docx, "#Graph#", _imageList["土圧関係図"], 100, 100);
                }
                mainDocX.InsertDocument(docx);
                mainDocX.InsertPageBreak();
                page++;
            }

            // 静水圧
            if (_applicationData.ConsidersWaterPressure)
            {
                // Same order as earth pressure: set the contents page, generate, add the figure if
                // present, insert, then break.
                mainDocX.ReplaceText("#toc_p_ConsidersWaterPressure#", page.ToString());
                var docx =generateDocumentBlock(new Generators.WaterPressureBlockGenerator(
                    _replacementTable, _applicationData, _resultData, _templateFolder), "静水圧の算出.docx", ref page);
                if (_imageList.ContainsKey("水圧作用位置図"))
                {
                    docXHelper.ReplaceWithImage(docx, "#Graph#", _imageList["水圧作用位置図"], 100, 100);
                }
                mainDocX.InsertDocument(docx);
                mainDocX.InsertPageBreak();
                page++;
            }

            // 流体力
            if (_applicationData.ConsidersFruid)
            {
                // The fluid-force figure likewise uses the "#Graph#" token in its own section
                // document.
                mainDocX.ReplaceText("#toc_p_ConsidersFruid#", page.ToString());
                var docx = generateDocumentBlock(new Generators.FluidBlockGenerator(
                    _replacementTable, _applicationData, _resultData, _templateFolder), "流体力の算出.docx", ref page);
                if (_imageList.ContainsKey("流体力作用位置図"))
                {
                    docXHelper.ReplaceWithImage(docx, "#Graph#", _imageList["流体力作用位置図"], 100, 100);
                }
                mainDocX.InsertDocument(docx);
                mainDocX.InsertPageBreak();
                page++;
            }

            // 作用荷重の集計
            mainDocX.ReplaceText("#toc_p_TotalLoad#", page.ToString());
            mainDocX.InsertDocument(generateDocumentBlock(new Generators.TotalLoadBlockGenerator(
                _replacementTable, _applicationData, _resultData, _templateFolder), "作用荷重の集計.docx", ref page));
            mainDocX.InsertPageBreak();
            page++;

            if (_applicationData.CalculatesCompressive)
            {
                // 内的安定に対する検討
                mainDocX.ReplaceText("#toc_p_CalculatesCompressive#", page.ToString());
                // The compressive section and its contents entry exist only with
                // CalculatesCompressive, matching GetTableOfContens.
                mainDocX.InsertDocument(generateDocumentBlock(new Generators.CompressiveBlockGenerator(
                    _replacementTable, _applicationData, _resultData, _templateFolder), "内的安定に対する検討.docx", ref page));
                mainDocX.InsertPageBreak();
                page++;
            }

            // One token covers all three external-stability sections and gets the page where the
            // sliding section starts.
            mainDocX.ReplaceText("#toc_p_Outside#", page.ToString());
            // 外的安定に対する検討（滑動）
            mainDocX.InsertDocument(generateDocumentBlock(new Generators.SlidingBlockGenerator(
                _replacementTable, _applicationData, _resultData, _templateFolder), "外的安定(滑動)に対する検討.docx", ref page));
            mainDocX.InsertPageBreak();
            page++;

            // 外的安定に対する検討（転倒）
            mainDocX.InsertDocument(generateDocumentBlock(new Generators.OverturningBlockGenerator(
                _replacementTable, _applicationData, _resultData, _templateFolder), "外的安定(転倒)に対する検討.docx", ref page));
            mainDocX.InsertPageBreak();
            page++;

            // 外的安定に対する検討（支持）
            mainDocX.InsertDocument(generateDocumentBlock(new Generators.BearingBlockGenerator(
                _replacementTable, _applicationData, _resultData, _templateFolder), "外的安定(支持)に対する検討.docx", ref page));

            // The bearing section ends without a page break; one is added only when the tractive
            // section follows, so the report does not end on a break.
            if (_applicationData.CalculatesTractive)
            {
                mainDocX.InsertPageBreak();
                page++;

                // 掃流力に対する検討
                mainDocX.ReplaceText("#toc_p_CalculatesTractive#", page.ToString());
                // TractiveBlockGenerator takes no template folder, unlike the other section
                // generators.
                mainDocX.InsertDocument(generateDocumentBlock(new Generators.TractiveBlockGenerator(
                    _replacementTable, _applicationData, _resultData), "掃流力に対する検討.docx", ref page));
            }

            // No Save call is made here; the filled document is handed back to the caller.
            return mainDocX;
        }

        /// <summary>
        /// テンプレートを読み込み、Wordブロックを生成する
        /// </summary>
        private DocX generateDocumentBlock(Generators.IDocumentBlockGenerator generator, string templateFileName, ref int page)
        {
            // Loads a fresh copy of the named template from the template folder and lets the
            // generator fill it; the caller then inserts the result into the master.
            DocX docX = DocX.Load(_templateFolder + @"\" + templateFileName);
            generator.Print(docX, _chapterInfos, _chapterCounter, ref page);
            return docX;
        }
        
        /// <summary>
        /// 指定したWordファイルにWordブロックを生成する
        /// </summary>
        private DocX generateDocumentBlock(Generators.IDocumentBlockGenerator generator, DocX docX, ref int page)
        {
            // Fills a document that is already loaded, as used for the contents printed into the
            // master. Both overloads pass the shared chapter lists, and because those fields are
            // not reset, another GenerateReport call on the same instance continues numbering from
            // where the last one stopped.
            generator.Print(docX, _chapterInfos, _chapterCounter, ref page);
            return docX;
        }

        
    }
}
