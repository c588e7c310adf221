/*
 * Writes the current timetable data into a new Excel workbook through the shared COM application
 * in appXL. ExcelLetrehoz reads the lesson and day range, the name type and the layout from CAkt,
 * then runs the block whose CEnum.prMit value equals CAkt.prMitIr. Most blocks set bold headers,
 * thin borders and 8-point text and autofit, and every block ends with a CStr.OrarendFejlec line
 * with a timestamp, a CStr.CegLogo line and a sheet name from CL. Excel stays hidden with screen
 * updating off while cells are written, and ExcelMegmutat shows it at the end.
 */
using System;

namespace torvaDex
  {
  public class CPr
    {
    /// <summary>
    /// Created once when the class is first used and shared by every export, so each call of
    /// ExcelLetrehoz adds another workbook to the same Excel instance.
    /// </summary>
    public static Excel.Application appXL = new Excel.ApplicationClass();
    /// <summary>
    /// Passed for every optional COM parameter so Excel uses its defaults.
    /// </summary>
    private static object m = System.Reflection.Missing.Value;

    public CPr()
      {
      }

    /// <summary>
    /// Turns screen updating and visibility back on after ExcelLetrehoz has switched them off;
    /// without this call the filled workbook stays hidden.
    /// </summary>
    public void ExcelMegmutat()
      { 
      Excel._Application t = CPr.appXL;
      t.ScreenUpdating = true;
      t.Visible = true;
      }

    /// <summary>
    /// Every layout reads its ranges from CAkt: lessons prOraK..prOraZ and day indexes
    /// prNapK-1..prNapZ-1, so the day bounds are one-based while dralariaTanId and dralariaOraNr are indexed
    /// from zero.
    /// </summary>
    public void ExcelLetrehoz()
      { 
      Excel.Workbook wb;
      Excel.Worksheet ws;
      Excel.Range a1, a2, r;
      
      wb = CPr.appXL.Workbooks.Add(m);
      // Adds one more sheet to the new workbook; only the sheet at index 1 of appXL.Worksheets is
      // filled below.
      CPr.appXL.Worksheets.Add(m, m, m, m);
      ws = (Excel.Worksheet)CPr.appXL.Worksheets[1];

      int prOraK = CAkt.prOraK;
      int prOraZ = CAkt.prOraZ;
      int prNapK = CAkt.prNapK;
      int prNapZ = CAkt.prNapZ;
      int prDralariaTip = CAkt.prDralariaTip;
      CAkt.kiTip = prDralariaTip;
      int prMitIr = CAkt.prMitIr;

      // Excel is hidden and not redrawn while the many single-cell writes run; ExcelMegmutat at
      // the end restores both.
      CPr.appXL.ScreenUpdating = false;
      CPr.appXL.Visible        = false;
      CPr.appXL.Caption =  "Excel / " + CL.Get("0024");
      int r0, c0, c1, r1, c, ora;
      string nev;

      // One block per name, in CNev.NevSorted order: a bold title row with type text, name and
      // total hours, an empty row, a day-header row, then one row per lesson with its number in
      // column 1. With prNapK = 1 and prNapZ = 5, day indexes 0..4 fill columns 2..6.
      if (prMitIr == CEnum.prMit.prLap)
        { // order
        r0 = 1;
        string[] aX = CNev.NevSorted(prDralariaTip);
        foreach (string s in aX)
          { nev = s;
          CNev cn = CNev.NevGet(prDralariaTip, nev);

          ws.Cells[r0, 2] = CStr.TipTxt(prDralariaTip, 1);
          ws.Cells[r0, 3] = nev;
          ws.Cells[r0, 4] = CL.Get("1806") + ": " + cn.osszOra;
          a1 = (Excel.Range)ws.Cells[r0, 2];
          a2 = (Excel.Range)ws.Cells[r0, 4];
          r =  ws.get_Range(a1, a2);
          r.Font.Bold = true;
          r.Font.Size = 8;

          // a1 is taken at the day-header row, so the bordered range covers that row and every
          // lesson row but not the title.
          r0 = r0 + 2;
          a1 = (Excel.Range) ws.Cells[r0, 1];
          c0 = 1; 
          for (c = prNapK - 1; c <= prNapZ - 1; c++)
            { c0++;
            ws.Cells[r0, c0] = CStr.NapTxt(c);
            }
          for (ora = prOraK; ora <= prOraZ; ora++)
            { r0++;
            ws.Cells[r0, 1] = ora + ".";
            c0 = 1; 
            for (c = prNapK - 1; c <= prNapZ - 1; c++)
              { c0++;
              int ti = cn.dralariaTanId[ora,c];
              int oi = cn.dralariaOraNr[ora,c];
              ws.Cells[r0, c0] = CStr.DralariaCellaTxt (ti, oi, prDralariaTip, nev, true);
              }
            }
 
          // The last column is 1 + the number of days: days 1..5 give column 6.
          a2 = (Excel.Range) ws.Cells[r0, 1 + prNapZ - prNapK + 1];
          r =  ws.get_Range(a1, a2);
          r.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
          r.Borders.Weight = Excel.XlBorderWeight.xlThin;
          r.Font.Size = 8;
          
          // Leaves one empty row between the blocks of two names.
          r0 = r0 + 2;
          }
        // Autofit runs before the footer is written, so the footer text is not counted in the
        // column widths.
        ws.Cells.Columns.AutoFit();
        ws.Cells.Rows.AutoFit();
      
        // The footer goes to the row after the last empty spacing row, with the local export time
        // appended.
        ws.Cells[r0, 1] = CStr.OrarendFejlec () + "      " + System.DateTime.Now.ToString("yyyy.MM.dd.  H:mm");
        r0 = r0 + 1;
        ws.Cells[r0, 1] = CStr.CegLogo ();
        ws.Name = CL.Get("4002");
        } // mit == 0
      
      // One row per name and one column per day and lesson pair: row 1 holds day names, row 2 the
      // type text in column 1 and the lesson numbers, and names start in row 3.
      if (prMitIr == CEnum.prMit.prSor)
        { // matrix
        c0 = 0;
        for (c = prNapK - 1; c <= prNapZ - 1; c++)
          { c0++;
          // Each day takes one column per lesson; with lessons 1..8, day c0=2 starts at offset 9,
          // and the +1 puts the day name in the column of that day's first lesson.
          c1 = ( c0 - 1) * (prOraZ - prOraK + 1) + 1; 
          ws.Cells[1, c1 + 1] = CStr.NapTxt(c);
          }
          
        ws.Cells[2, 1] = CStr.TipTxt(prDralariaTip, 1);
        c0 = 0;
        for (c = prNapK - 1; c <= prNapZ - 1; c++)
          { c0++;
          r0 = 0; 
          for (ora = prOraK; ora <= prOraZ; ora++)
            { r0++;
            // Same offset, with r0 as the lesson's position inside the day: lessons 1..8, day c0 =
            // 2 and lesson 3 give c1 = 11, written to column 12 because column 1 holds names.
            c1 = ( c0 - 1) * (prOraZ - prOraK + 1) + r0; 
            ws.Cells[2, c1 + 1] = ora + ".";
            }
          }
        // c is reused as the last data column: 5 days of 8 lessons give 1 + 40 = 41, and it bounds
        // the header and bordered ranges below.
        c = 1 + (prNapZ - prNapK + 1) * (prOraZ - prOraK + 1);
        a1 = (Excel.Range) ws.Cells[1, 1];
        a2 = (Excel.Range) ws.Cells[2, c];
        r  = ws.get_Range(a1, a2);
        r.Font.Bold = true;
        r.Font.Size = 8;
        
        // r1 is raised before each name and names go to row r1 + 1, so the first name lands in row
        // 3 and after the loop r1 + 1 is the last name row.
        r1 = 1; 
        string[] aX = CNev.NevSorted (prDralariaTip);
        foreach (string s in aX)
          { nev = s;
          CNev cn = CNev.NevGet (prDralariaTip, nev);

          r1 = r1 + 1; 
          ws.Cells[r1 + 1, 1] = nev;
          c0 = 0;
          // cc is used instead of c because c must still hold the last data column after this
          // loop.
          for (int cc = prNapK - 1; cc <= prNapZ - 1; cc++)
            { c0++;
            r0 = 0; 
            for (ora = prOraK; ora <= prOraZ; ora++)
              { r0++;
              c1 = ( c0 - 1) * (prOraZ - prOraK + 1) + r0; 
              int ti = cn.dralariaTanId [ora,cc];
              int oi = cn.dralariaOraNr [ora,cc];
              ws.Cells[r1 + 1, c1 + 1] = CStr.DralariaCellaTxt (ti, oi, prDralariaTip, nev, true);
              }
            }
          }
          
        // Borders run from the lesson-number row to the last name row; the day-name row stays
        // unbordered.
        a1 = (Excel.Range) ws.Cells[2, 1];
        a2 = (Excel.Range) ws.Cells[r1 + 1, c];
        r =  ws.get_Range(a1, a2);
        r.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
        r.Borders.Weight = Excel.XlBorderWeight.xlThin;
        r.Font.Size = 8;        

        // Column 1, holding the names, is made bold from row 1 down.
        a1 = (Excel.Range) ws.Cells[1, 1];
        a2 = (Excel.Range) ws.Cells[r1 + 1, 1];
        r =  ws.get_Range(a1, a2);
        r.Font.Bold = true;
        r.Font.Size = 8;        
        
        ws.Cells.Columns.AutoFit();
        ws.Cells.Rows.AutoFit();
      
        // Three steps from r1 leave one empty row between the last name row, r1 + 1, and the
        // footer.
        r1 = r1 + 1;
        r1 = r1 + 1;
        r1 = r1 + 1;
        ws.Cells[r1, 1] = CStr.OrarendFejlec ()+ "      " + System.DateTime.Now.ToString("yyyy.MM.dd.  H:mm");
        r1 = r1 + 1;
        ws.Cells[r1, 1] = CStr.CegLogo ();
        ws.Name = CL.Get("4003");
        } // mit == 1

      // One header row of eight captions, then for each name an empty row followed by one row per
      // matching lesson element, found by scanning every CTan in CTan.collTan.
      if (prMitIr == CEnum.prMit.prTan)
        { // txt
        r0 = 1;
        ws.Cells[r0, 1] = CL.Get("1702");
        ws.Cells[r0, 2] = CL.Get("1720");
        ws.Cells[r0, 3] = CL.Get("1740");
        ws.Cells[r0, 4] = CL.Get("1102");
        ws.Cells[r0, 5] = CL.Get("1101");
        ws.Cells[r0, 6] = CL.Get("1806");
        ws.Cells[r0, 7] = CL.Get("1816");
        ws.Cells[r0, 8] = CL.Get("1780");
        a1 = (Excel.Range) ws.Cells[1, 1];
        a2 = (Excel.Range) ws.Cells[1, 8];
        r  = ws.get_Range(a1, a2);
        r.Font.Bold = true;
        r.Font.Size = 8;
        
        string[] xX = CNev.NevSorted (prDralariaTip);
        foreach (string s in xX)
          { nev = s;
          r0++;
          for (int i0 = 0; i0 < CTan.collTan.Count; i0++)
            { CTan tn = (CTan)CTan.collTan[i0];
            for (int i = 0; i < tn.elemDb; i++)
              { COra or = tn.matOra [i,0];
              bool egyezik = false;
              // prDralariaTip 0, 1 and 2 compare the name with or.ok, or.ta and or.cs; any other
              // value matches nothing and leaves only the empty rows.
              switch (prDralariaTip)
                { case 0:
                    if (nev.Equals (or.ok)) egyezik = true; break;
                  case 1:
                    if (nev.Equals (or.ta)) egyezik = true; break;
                  case 2:
                    if (nev.Equals (or.cs)) egyezik = true; break;
                  }
              if (egyezik)
                { int ti = or.tanId;
                  int ei = or.elemNr;
                  r0++;
                  ws.Cells[r0, 1] = or.ta;
                  ws.Cells[r0, 2] = or.ok;
                  ws.Cells[r0, 3] = or.cs;
                  ws.Cells[r0, 4] = ti;
                  if (tn.elemDb > 1)
                    ws.Cells[r0, 5] = "[" + ti + "/" + (ei + 1) + "]";
                  string b0 = "[";
                  string b1 = "[";
                  string b2 = "[";
                  // Builds three comma-separated bracketed lists over the tn.oraDb entries of row
                  // ei: entries with ora 2 and 1 give "[2,1]" in column 6, and columns 7 and 8
                  // take CStr.ElhTxt and he the same way.
                  for (int j = 0; j < tn.oraDb; j++)
                    { COra oj = tn.matOra [ei,j];
                      if (j > 0)
                        { b0 = b0 + ",";
                          b1 = b1 + ",";
                          b2 = b2 + ",";
                        }
                    b0 = b0 + oj.ora;
                    b1 = b1 + CStr.ElhTxt (oj.elh, oj.pnt);
                    b2 = b2 + oj.he;
                    }
                  b0 = b0 + "]";
                  b1 = b1 + "]";
                  b2 = b2 + "]";
                  ws.Cells[r0, 6] = b0;
                  ws.Cells[r0, 7] = b1;
                  ws.Cells[r0, 8] = b2;
                  }
              } 
            }
          }

        // Borders start at row 3 because row 2 is the empty row placed before the first name.
        a1 = (Excel.Range) ws.Cells[3, 1];
        a2 = (Excel.Range) ws.Cells[r0, 8];
        r =   ws.get_Range(a1, a2);        
        r.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
        r.Borders.Weight    = Excel.XlBorderWeight.xlThin;
        r.Font.Size = 8;
        
        ws.Cells.Columns.AutoFit();
        ws.Cells.Rows.AutoFit();
        
        // Two steps leave one empty row between the last data row and the footer.
        r0 = r0 + 1;
        r0 = r0 + 1;
        ws.Cells[r0, 1] = CStr.OrarendFejlec () + "      " + System.DateTime.Now.ToString("yyyy.MM.dd.  H:mm");
        r0 = r0 + 1;
        ws.Cells[r0, 1] = CStr.CegLogo ();
        ws.Name = CL.Get("1704");
        } // mit == 2

      // Cross table with one row per teacher and subject pair that has lessons, one column per
      // group from column 3, and the teacher's total hours in the last column; each group cell
      // lists the summed hours of each matching lesson.
      if (prMitIr == CEnum.prMit.prFel)
        { // oratérkép
        string[] aOk = CNev.NevSorted(CEnum.tip.ok); // oktató
        string[] aTa = CNev.NevSorted(CEnum.tip.ta); // tantárgy
        string[] aCs = CNev.NevSorted(CEnum.tip.cs); // csoport
        int ni = aCs.Length;

        r0 = 1;
        ws.Cells[r0, 1] = CL.Get("1720");
        ws.Cells[r0, 2] = CL.Get("1702");
        // The total column comes after the teacher and subject columns and one column per group;
        // with 10 groups it is column 13.
        c0 = 2 + ni + 1;
        ws.Cells[r0, c0] = CL.Get("1804");
        r0 = r0 + 1;
        for (int i = 0; i < ni; i++)
          { c = 2 + i + 1;
          ws.Cells[r0, c] = aCs[i];
          }
        a1 = (Excel.Range) ws.Cells[1, 1];
        a2 = (Excel.Range) ws.Cells[2, c0];
        r  = ws.get_Range(a1, a2);
        r.Font.Bold = true;
        r.Font.Size = 8;


        
        // r0 is 3 here and is raised before a teacher's first row, so data starts in row 4, where
        // the borders begin; because the row also moves on after each subject with lessons, one
        // empty row separates two teachers.
        r0 = r0 + 1;
        for (int i = 0; i < aOk.Length; i++)
          { bool oks = false;
          string ok = aOk[i];
          CNev cok = CNev.NevGet (CEnum.tip.ok, ok);
          int osszs = cok.osszOra;
          for (int j = 0; j < aTa.Length; j++)
            { bool tas = false;
            string ta = aTa[j];
            for (int k = 0; k < ni; k++)
              { string cs = aCs[k];
              // hely gathers one sum per matching lesson across all of collTan; two lessons of 2
              // and 1 hours give "2,1". It is written to the cell even when empty.
              string hely = "";
              for (int i0 = 0; i0 < CTan.collTan.Count; i0++)
                { CTan tn = (CTan)CTan.collTan[i0];
                for (int i1 = 0; i1 < tn.elemDb; i1++)
                  { COra or = tn.matOra[i1, 0];
                  // Only the first element that matches teacher, subject and group is counted for
                  // each lesson (break), and its hours are summed only where okt equals 1.
                  if (or.ok.Equals(ok) && or.ta.Equals(ta) && or.cs.Equals(cs))
                    { int sum = 0;
                      for (int i2 = 0; i2 < tn.oraDb; i2++)
                        if (tn.matOra [i1,i2].okt == 1) sum += tn.matOra [i1,i2].ora;
                      // A teacher row is started only when its first matching lesson is found, so
                      // teachers with no lessons take up no rows.
                      if (!oks)                                   /* elso oszlop */
                        { r0 = r0 + 1;
                        ws.Cells[r0, 1] = ok;
                        oks = true;
                        // The teacher's CNev.osszOra goes to the total column, the same column c0
                        // as its header.
                        c = 2 + ni + 1;
                        ws.Cells[r0, c] = osszs;
                        }
                      if (!tas)
                        { ws.Cells[r0, 2] = ta;
                        tas = true;
                        }
                      if (hely.Length > 0) hely = hely + ",";
                      hely = hely + sum;
                      break;
                      } /* if (or ...) */
                    } /* i1 tantargy mtrix oszlop */
                  } /* i0 */
                // Group k's column is 3 + k, matching the group name written in row 2.
                c = 2 + k + 1;
                ws.Cells[r0, c] = hely;
                } /* k csoport */
              // The row moves on only after a subject that had at least one lesson with this teacher.
              if (tas) r0 = r0 + 1;
              } /* j tantárgy */
            } /* i oktató */
         
        a1 = (Excel.Range) ws.Cells[4, 1];
        a2 = (Excel.Range) ws.Cells[r0, c0];
        r =   ws.get_Range(a1, a2);        
        r.Borders.LineStyle     = Excel.XlLineStyle.xlContinuous;
        r.Borders.Weight        = Excel.XlBorderWeight.xlThin;
        r.Font.Size             = 8;       

        ws.Cells.Columns.AutoFit();
        ws.Cells.Rows.AutoFit();
      
        r0 = r0 + 1;
        r0 = r0 + 1;
        ws.Cells[r0, 1] = CStr.OrarendFejlec () + "      " + System.DateTime.Now.ToString("yyyy.MM.dd.  H:mm");
        r0 = r0 + 1;
        ws.Cells[r0, 1] = CStr.CegLogo ();
        ws.Name = CL.Get("1862");
        } // mit == 3

      // For each of the five name types in kF, a bold caption and then each name with its total
      // hours in brackets, six names per row.
      if (prMitIr == CEnum.prMit.prNev)
        { // felterheltség
        int[]    kF = { CEnum.tip.ta, CEnum.tip.ok, CEnum.tip.cs, CEnum.tip.ht, CEnum.tip.he };
        string[] nF = { CL.Get("1709"), CL.Get("1722"), CL.Get("1742"), CL.Get("1762"), CL.Get("1782") };
        r0 = 1;
        ws.Cells[r0, 1] = CL.Get("1732") + " [" + CL.Get("1804") + "]";
        a1 = (Excel.Range) ws.Cells[r0, 1];
        a2 = (Excel.Range) ws.Cells[r0, 1];
        r =  ws.get_Range(a1, a2);
        r.Font.Bold = true;
        r.Font.Size = 8;
        
        
        for (int ik = 0; ik < kF.Length; ik++)
          { int k = kF[ik];
          nev = nF[ik];
          // Two steps before the caption leave one empty row above it, and the two after it leave
          // one empty row under it.
          r0 = r0 + 1;
          r0 = r0 + 1;
          ws.Cells[r0, 1] = nev;
          a1 = (Excel.Range) ws.Cells[r0, 1];
          a2 = (Excel.Range) ws.Cells[r0, 1];
          r =  ws.get_Range(a1, a2);
          r.Font.Bold = true;
          r.Font.Size = 8;
          string[] aX = CNev.NevSorted (k);
          r0 = r0 + 1;
          r0 = r0 + 1;
          c = 1;
          foreach (string s in aX)
            { CNev cn = CNev.NevGet(k, s);
            ws.Cells[r0, c] = cn.nev + " [" + cn.osszOra + "]";
            c = c + 1;
            // After column 6 the next name goes to column 1 of a new row, so with 7 names the
            // seventh starts the next row.
            if (c > 6)
              { r0 = r0 + 1;
              c = 1;
              }
            }
          }
          
        ws.Cells.Columns.AutoFit();
        ws.Cells.Rows.AutoFit();
      
        r0 = r0 + 1;
        r0 = r0 + 1;
        ws.Cells[r0, 1] = CStr.OrarendFejlec () + "      " + System.DateTime.Now.ToString("yyyy.MM.dd.  H:mm");
        r0 = r0 + 1;
        ws.Cells[r0, 1] = CStr.CegLogo ();
        ws.Name = CL.Get("1732");
        }

      // For each name of type ht, the name in bold in column 1 and the strings from CKap.KapGet
      // from column 2 on, wrapping to the next row.
      if (prMitIr == CEnum.prMit.prKap)
        { // terembeosztás
        r0 = 1;
        ws.Cells[r0, 1] = CL.Get("1762") + ":";
        ws.Cells[r0, 2] = CL.Get("1782");
        a1 = (Excel.Range) ws.Cells[1, 1];
        a2 = (Excel.Range) ws.Cells[1, 2];
        r  = ws.get_Range(a1, a2);
        r.Font.Bold = true;
        r.Font.Size = 8;
        
        
        r0 = r0 + 1;
        string[] xT = CNev.NevSorted(CEnum.tip.ht);
        foreach (string s in xT)
          { r0 = r0 + 1;
          nev = s;
          ws.Cells[r0, 1] = nev;
          r =  ws.get_Range((Excel.Range)ws.Cells[r0, 1], (Excel.Range)ws.Cells[r0, 1]);
          r.Font.Size = 8;
          r.Font.Bold = true;
          string[] sT = CKap.KapGet(CEnum.tip.ht, nev);
          c = 1;
          foreach (string ss in sT)
            { string kap = ss;
            c = c + 1;
            ws.Cells[r0, c] = kap;
            // The check runs after writing, so column 9 is the last one used; the reset to 1 puts
            // the next string in column 2 because c is raised before writing.
            if (c > 8)
              { r0 = r0 + 1;
              c = 1;
              }
            }
          }
        
        
        // The bordered range is fixed at nine columns, the most the wrap allows; only row heights
        // are autofit in this layout.
        a1 = (Excel.Range) ws.Cells[1, 1];
        a2 = (Excel.Range) ws.Cells[r0, 9];
        r =  ws.get_Range(a1, a2);
        r.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
        r.Borders.Weight = Excel.XlBorderWeight.xlThin;
        r.Font.Size = 8;
        
        ws.Cells.Rows.AutoFit();
      
        r0 = r0 + 1;
        r0 = r0 + 1;
        ws.Cells[r0, 1] = CStr.OrarendFejlec () + "      " + System.DateTime.Now.ToString("yyyy.MM.dd.  H:mm");
        r0 = r0 + 1;
        ws.Cells[r0, 1] = CStr.CegLogo ();
        ws.Name = CL.Get("2402");
        }

      // For each of four name types, a caption row and then, per name, its name in column 1 and
      // one cell per run of consecutive blocked slots in each day, written as the day text and
      // first slot, plus "-" and the last slot when the run is longer than one.
      if (prMitIr == CEnum.prMit.prTilt)
        { // tiltott időpontok
        // The name types whose blocked slots are listed.
        int[] tipok = new int[] { CEnum.tip.ta, CEnum.tip.ok, CEnum.tip.cs, CEnum.tip.he };
        r0 = 1;
        ws.Cells[r0, 1] = CL.Get("1825");
        a1 = (Excel.Range) ws.Cells[1, 1];
        a2 = (Excel.Range) ws.Cells[1, 2];
        r =  ws.get_Range(a1, a2);
        r.Font.Bold = true;
        r.Font.Size = 8;
        
        for (int ik = 0; ik < tipok.Length; ik++)
          { int k = tipok[ik];
          r0 = r0 + 1;
          r0 = r0 + 1;
          ws.Cells[r0, 1] = CStr.TipTxt(k, 1);
          ws.Cells[r0, 2] = CL.Get("1824");
          a1 = (Excel.Range) ws.Cells[r0, 1] ;
          a2 = (Excel.Range) ws.Cells[r0, 2];
          r =  ws.get_Range(a1, a2);
          r.Font.Bold = true;
          r.Font.Size = 8;
          r0 = r0 + 1;
          string[] aX = CNev.NevSorted(k);
          // st holds the text of the current blocked run; a run still open at the end of a day is
          // written after the day's scan.
          string st = "";
          foreach (string s in aX)
            { nev = s;
            r0 = r0 + 1;
            c = 1;
            ws.Cells[r0, c] = nev;
            CNev cn = CNev.NevGet(k, nev);
            for (int k1 = 0; k1 < CAkt.napDb; k1++)
              { bool napelso= true; 
                bool tart = false;
                // Rows 0 to 16 are scanned; a negative dralariaTilt value is a free slot and any
                // other a blocked one.
                for (int k0 = 0; k0 <= (int)cMax.Ora; k0++)
                  { int kt = cn.dralariaTilt [k0, k1];
                  // Trace for one day: slots 3, 4 and 5 blocked and 6 free give the day text plus
                  // " 3" at slot 3 with c moved on, "-" added at 4, nothing at 5, and "5" added at
                  // 6, so the cell gets "... 3-5"; a single blocked slot 3 before a free 4 is
                  // written as "... 3".
                  if (kt < 0)
                    { if (napelso == false)
                        { if (tart == true)
                            { st = st + System.Convert.ToString(k0 - 1);
                            napelso = true;
                            tart = false;
                            ws.Cells[r0, c] = st;
                            }
                        else
                          { ws.Cells[r0, c] = st;
                          napelso = true;
                          }
                        }
                    }
                  else
                    { if (napelso == true)
                        { st = CStr.NapTxt(k1) + " " + k0;
                        napelso = false;
                        c = c + 1;
                        // Runs past column 9 continue in column 2 of the next row, leaving column
                        // 1 of that row empty.
                        if (c > 9)
                          { r0 = r0 + 1;
                          c = 2;
                          }
                        }
                      else
                        { if (tart == false) st = st + "-";
                        tart = true;
                        }
                      }
                  }
                // A run still open at the last slot ends at cMax.Ora, which is appended only when
                // the run spans more than one slot.
                if (napelso == false)
                  { if (tart == true) st = st + (int)cMax.Ora;
                  ws.Cells[r0, c] = st;
                  }
                }
              }
            }

        ws.Cells.Columns.AutoFit();
        ws.Cells.Rows.AutoFit();

        r0 = r0 + 1;
        r0 = r0 + 1;
        ws.Cells[r0, 1] = CStr.OrarendFejlec () + "      " + System.DateTime.Now.ToString("yyyy.MM.dd.  H:mm");
        r0 = r0 + 1;
        ws.Cells[r0, 1] = CStr.CegLogo ();
        ws.Name = CL.Get("1824");

        }

      // Only the footer, starting at row 3, and the sheet name are written in this layout.
      if (prMitIr == CEnum.prMit.prService)
        { // hiányzó órák
        r0 = 1;
        r0 = r0 + 1;
        r0 = r0 + 1;
        ws.Cells[r0, 1] = CStr.OrarendFejlec () + "      " + System.DateTime.Now.ToString("yyyy.MM.dd.  H:mm");
        r0 = r0 + 1;
        ws.Cells[r0, 1] = CStr.CegLogo ();
        ws.Name = CL.Get("4044");
        }

      // Shows Excel; the local references are dropped, while appXL keeps the instance and the new
      // workbook open.
      ExcelMegmutat();
      wb = null;
      ws = null;
    }
  }
}
