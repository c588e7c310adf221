/*
 * Keeps a static registry of named timetable entities, each keyed by a type code and a name. Each
 * entity holds grids indexed by period and day for placed lessons, forbidden cells, fixed flags
 * and display text. NevUj builds an entity and adds it to collNev, and the constructor fills its
 * lesson list, forbidden cells and hour totals from the global COra, CTilt and CTan collections.
 * The manual add, rename and delete methods check names, pass changes to CTanKezi, CKap and CTilt,
 * then rebuild CTan and every entity's lesson list and totals. For type cs, OraAtlagSet derives a
 * daily period limit, DralariaPerSet uses it to clear cells from the top of the day downward, and
 * RNevSet turns the grids into display text in CAkt.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace torvaDex
{
	/// <summary>
	/// Summary description for CNev.
	/// </summary>
	public class CNev
	{
		/// <summary>
		/// Holds every entity created through NevUj; ids, name checks and the Coll* methods all
		/// iterate this list.
		/// </summary>
		public static   ArrayList		collNev	= new ArrayList();

		/// <summary>
		/// Grids are allocated as [17, 12] and indexed [period, day], and only periods 0..cMax.Ora
		/// and days below CAkt.napDb are initialised or read. Each cell holds the id of the CTan
		/// placed there, or -1 when empty.
		/// </summary>
		public		int[,]				dralariaTanId;
		public		int[,]				dralariaElemNr;
		/// <summary>
		/// Holds the column index into that CTan's matOra for the placed lesson; DralariaPerSet
		/// reaches the lesson through matOra[0, this].
		/// </summary>
		public		int[,]				dralariaOraNr;
		/// <summary>
		/// Holds the id of the CTilt entry for a forbidden cell, or -1; TiltSet rebuilds it.
		/// </summary>
		public		int[,]				dralariaTilt;
		public		int[,]				dralariaSuly;	// a tantárgy elhelyezési erőssége
		public		bool[,]				dralariaFix;		// az elhelyezés rögzített
		/// <summary>
		/// Holds marks set by DralariaPerSet: -1 untouched, -6 cleared above the closing period, -5
		/// chosen inside the closing window.
		/// </summary>
		public		int[,]				dralariaPer;
		public		string[,]			dralariaCella;
		public		int					id		= -1;
		public		int					tip		= -1;
		public		string				nev	    = "";
		/// <summary>
		/// ElhInit resets it to 1, DralariaPerSet adds 2 for each lesson it removes in the window
		/// and caps it at 600.
		/// </summary>
		public		int					perSuly	  = 1;
		/// <summary>
		/// Sets the height, in periods, of the window DralariaPerSet searches below each period.
		/// </summary>
		public		int					perIng	  = 1;
		/// <summary>
		/// OraSzumSet stores the total hours here; the six fields after it are results of
		/// OraAtlagSet, read by Fejlec and DralariaPerSet.
		/// </summary>
		public		int					osszOra	  = 0;
		public		int					teny	  = 0;
		public		int					atlag	  = 0;
		public		int					marad	  = 0;
		public		int					elobb	  = 0;
		public		int					kivul	  = 0;
		public		int					tilt	  = 0;
		public		bool				jel		  = false;
		public		ArrayList			collNevOrai = new ArrayList();	// tantárgyhoz, oktatóhoz stb. tartozó órák

		/// <summary>
		/// Leaves the grids null; only the two-argument constructor allocates them, and the
		/// per-entity methods index them.
		/// </summary>
		public CNev()
		{
		}
		public CNev(int pTip, string pNev)
		{
			// The id is taken before the entity joins collNev, so it is one above the current
			// maximum.
			id		= NevIdUj();
			tip		= pTip;
			nev		= String.Copy(pNev);
			dralariaTanId	= new int[17, 12];
			dralariaElemNr	= new int[17, 12];
			dralariaOraNr	= new int[17, 12];
			dralariaTilt		= new int[17, 12];
			dralariaSuly		= new int[17, 12];
			dralariaFix		= new bool[17, 12];
			dralariaPer		= new int[17, 12];
			dralariaCella	= new string[17, 12];
			OraiSet();
			TiltSet();
			ElhInit();
			// For a group this also computes the daily average, which reads dralariaTanId and dralariaTilt,
			// so it must run after both are initialised.
			OraSzumSet();
		}
		//--------
		public static CNev	NevGet(int pTip, string pNev)
		{
			// Linear search that returns the first entity with this type and the exact,
			// case-sensitive name, or null.
			for ( int i = 0 ; i < collNev.Count ; i++ )
			{
				CNev d = (CNev)collNev[i];
				if ( d.tip == pTip && d.nev.Equals(pNev) )
					return d;
			}
			return null;
		}
		public static void	NevUj(int pTip, string pNev)
		{
			CNev oNev = new CNev(pTip, pNev);
			collNev.Add(oNev);
		}
		public static void	NevDel(int pTip, string pNev)
		{
			// Removes only the first match; the ids of the other entities are unchanged.
			for ( int i = 0 ; i < collNev.Count ; i++ )
			{
				CNev oNev = (CNev)collNev[i];
				if ( oNev.tip == pTip && oNev.nev.Equals(pNev) )
				{
					collNev.RemoveAt(i);
					return;
				}
			}
		}
		/// <summary>
		/// Returns an empty string when the name is rejected, otherwise a confirmation text with
		/// the trimmed name and type label. The type comes from CAkt.kiTip, not from a parameter.
		/// </summary>
		public static string KeziNevUj(string pNevU)
		{
			string m			= "";
			int    tip			= CAkt.kiTip;
			string sNevU		= pNevU.Trim();
			bool   bControll	= NevControll(tip, sNevU);
			if ( ! bControll ) return m;
			NevUj(tip, sNevU);
			m = sNevU  +  "  [" + CL.Get("2617") + ": " + CStr.TipTxt(tip, 1) + "]";
			return m;
		}
		public static string KeziNevJav(string pNevU)
		{
			string m		= "";
			CNevTip oNevTip	= new CNevTip();
			string sNevR	= oNevTip.nev;
			int    tip		= oNevTip.tip;
			// An empty old name from CNevTip leaves nothing to rename, so a message is shown and
			// the empty result returned.
			if ( sNevR.Equals("") )
			{
				string m1 = CL.Get("2310");
				MessageBox.Show(m1,	CL.Get("2307") + ": " + CL.Get("2306") + ": " + CL.Get("1730"));
				return m;
			}
			string sNevU		= pNevU.Trim();
			bool   bControll	= NevControll(tip, sNevU);
			if ( ! bControll ) return m;
			string m2			= CL.Get("0036") + "  " + sNevR + " <-- " + sNevU;
			// Nothing changes unless the user answers Yes.
			if ( MessageBox.Show(m2,	CL.Get("2307") + ": " +
				CL.Get("1730") + ": " + CL.Get("2304"),
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question) == DialogResult.No ) return m;
			// References in the other collections are renamed first, so that CTan.CollTanSet
			// rebuilds lessons carrying the new name. The lesson lists and totals are rebuilt only
			// after the entity itself is renamed, because OraiSet and OraSzumSet match by name.
			CTanKezi.TanJavNevJavMiatt(tip, sNevR, sNevU);
			CKap.KapJavNevJavMiatt(tip, sNevR, sNevU);
			CTilt.TiltJavNevJavMiatt(tip, sNevR, sNevU);
			CNev d		= NevGet(tip, sNevR);
			d.nev		= sNevU;
			CTan.CollTanSet();
			CollNevOraiSet();
			CollNevOraSzumSet();
			m = sNevR + " <-- " + sNevU  +  "  [" + CL.Get("2304") + ": " + CStr.TipTxt(tip, 1) + "]";
			return m;
		}
		public static string KeziNevDel(int tip, string nev)
		{
			// Follows the same order as renaming: clear references, drop the entity, then rebuild
			// lessons, lesson lists and totals for the entities that remain.
			CTanKezi.TanJavNevDelMiatt(tip, nev);
			CKap.KapJavNevDelMiatt(tip, nev);
			CTilt.TiltJavNevDelMiatt(tip, nev);
			NevDel(tip, nev);
			CTan.CollTanSet();
			CollNevOraiSet();
			CollNevOraSzumSet();
			string m  =  "\r\n" + nev + "  [" + CL.Get("2306") + ": " + CStr.TipTxt(tip, 1) + "]";
			return m;
		}
		public static void CollNevDel()
		{
			while ( collNev.Count > 0 )
				collNev.RemoveAt(0);
		}
		public static void CollNevOraiSet()
		{
			for ( int i = 0 ; i < collNev.Count ; i++ )
			{
				CNev d = (CNev)collNev[i];
				d.OraiSet();
			}
		}
		/// <summary>
		/// Rebuilds the list from COra.collOra by name. Only types ok, cs and he are matched, so
		/// entities of other types end up with an empty list.
		/// </summary>
		public void OraiSet()
		{
			while ( collNevOrai.Count > 0 )
				collNevOrai.RemoveAt(0);
			for ( int i = 0 ; i < COra.collOra.Count ; i++ )
			{
				COra o = (COra)COra.collOra[i];
				if	(  (tip == CEnum.tip.ok && nev.Equals(o.ok))
					|| (tip == CEnum.tip.cs && nev.Equals(o.cs))
					|| (tip == CEnum.tip.he && nev.Equals(o.he)) )
				{
					collNevOrai.Add(o);
				}
			}
		}
		public static void CollNevTiltSet()
		{
			for ( int i = 0 ; i < collNev.Count ; i++ )
			{
				CNev d = (CNev)collNev[i];
				d.TiltSet();
			}
		}
		/// <summary>
		/// Clears every cell to -1, then stores the id of each CTilt with the same type and name at
		/// row pnt.y, column pnt.x; a later entry for the same cell overwrites an earlier one.
		/// </summary>
		public void TiltSet()
		{
			for ( int oraNr = 0 ; oraNr <= (int)cMax.Ora ; oraNr++ )
			{
				for ( int napNr = 0 ; napNr < CAkt.napDb ; napNr++ )
					dralariaTilt[oraNr, napNr] = -1;
			}
			for ( int i = 0 ; i < CTilt.collTilt.Count ; i++ )
			{
				CTilt d = (CTilt)CTilt.collTilt[i];
				if ( d.tip == tip && d.nev.Equals(nev) )
					dralariaTilt[d.pnt.y, d.pnt.x]  =  d.id;
			}
		}
		public static void CollNevElhInit()
		{
			for ( int i = 0 ; i < collNev.Count ; i++ )
			{
				CNev d = (CNev)collNev[i];
				d.ElhInit();
			}
		}
		/// <summary>
		/// Resets placement state but leaves dralariaTilt and dralariaPer as they are.
		/// </summary>
		public void ElhInit()
		{
			for ( int oraNr = 0 ; oraNr <= (int)cMax.Ora ; oraNr++ )
			{
				for ( int napNr = 0 ; napNr < CAkt.napDb ; napNr++ )
				{
					dralariaTanId[oraNr, napNr]		= -1;
					dralariaElemNr[oraNr, napNr]		= -1;
					dralariaOraNr[oraNr, napNr]		= -1;
					dralariaSuly[oraNr, napNr]		= 0;
					dralariaFix[oraNr, napNr]		= false;
				}
			}
			perSuly		= 1;
			perIng		= 1;
		}
		public static void CollNevOraSzumSet()
		{
			for ( int i = 0 ; i < collNev.Count ; i++ )
			{
				CNev d = (CNev)collNev[i];
				d.OraSzumSet();
			}
		}
		public void OraSzumSet()
		{
			// An entity with an empty name keeps its previous totals.
			if ( nev.Length == 0 ) return;
			int osszOra = 0;
			for ( int t = 0 ; t < CTan.collTan.Count ; t++ )
			{
				CTan tan = (CTan)CTan.collTan[t];
				// Within one lesson column, the first element that matches this entity ends the
				// element loop. A column therefore counts at most once, even if several elements
				// name the entity.
				for (int oraNr = 0 ; oraNr < tan.oraDb ; oraNr++)
				{
					for ( int elemNr = 0 ; elemNr < tan.elemDb ; elemNr++ )
					{
						COra ora	= tan.matOra[elemNr, oraNr];
						bool bTalal	= false;
						switch (tip)
						{
						case CEnum.tip.ok :
							if ( ora.ok.Equals(nev) )
							{
								// For type ok, hours count only when okt is 1, but any match still
								// ends the column.
								if ( ora.okt == 1 ) osszOra += ora.ora;
								bTalal = true;
							}
							break;
						case CEnum.tip.ta :
							if ( ora.ta.Equals(nev) )
							{
								osszOra += ora.ora;
								bTalal = true;
							}
							break;
						case CEnum.tip.cs :
							if ( ora.cs.Equals(nev) )
							{
								osszOra += ora.ora;
								bTalal = true;
							}
							break;
						case CEnum.tip.ht :
							if ( ora.ht.Equals(nev) )
							{
								osszOra += ora.ora;
								bTalal = true;
							}
							break;
						case CEnum.tip.he :
							if ( ora.he.Equals(nev) )
							{
								osszOra += ora.ora;
								bTalal = true;
							}
							break;
						}
						if ( bTalal ) break;
					}
				}
			}
			this.osszOra = osszOra;
			// Only type cs derives the daily limit, and it reads the total stored just above.
			if ( tip == CEnum.tip.cs ) OraAtlagSet();
		}
		public void OraAtlagSet()
		{
			int	kezdoOraNr	= CAkt.kezdoOra;
			int	napDb		= CAkt.napDb;
			int	maxOraNr	= (int)cMax.Ora;
			int osszOra		= this.osszOra;
			int elobb		= 0;
			int oraNr;
			// Lessons already placed in the period before the starting period are counted per day
			// and taken out of the total.
			if ( kezdoOraNr > 0 )
			{
				for ( int napNr = 0 ; napNr < napDb ; napNr++ )
				{
					if ( dralariaTanId[kezdoOraNr - 1, napNr] >= 0 ) elobb++;
				}
			}
			osszOra		-= elobb;
			int kikot	= 0;
			// Example with 5 days and 28 hours: atlag 5, marad 3. The average is never allowed
			// below 5.
			int atlag	= osszOra / napDb;
			int marad	= osszOra % napDb;
			if ( atlag < 5 )
			{
				atlag = 5;
				marad = 0;
			}
			bool bAtlag	= false;
			int tilt	= 0;
			int tenyOra	= 0;
			int teny	= 0;
			// Each pass counts forbidden cells from the starting period to atlag + 1 on all days,
			// adds them to the total, then subtracts lessons placed beyond the limit. The loop
			// repeats while the forbidden count differs from the previous pass.
			do
			{
				tilt		= 0;
				if ( atlag + 1 <= maxOraNr )
				{
					for ( int napNr = 0 ; napNr < napDb ; napNr++ )
					{
						for ( oraNr = kezdoOraNr ; oraNr <= atlag + 1 ; oraNr++ )
						{
							if ( dralariaTilt[oraNr, napNr] >= 0 ) tilt++;
						}
					}
				}
				if ( tilt != kikot )
				{
					bAtlag	= true;
					kikot	= tilt;
				}
				else
					bAtlag	= false;
				// Continuing the example with 2 forbidden cells: (28 + 2) / 5 gives atlag 6 and
				// marad 0, so lessons from period 7 upward are counted in teny.
				atlag		= (osszOra + tilt) / napDb;
				marad		= (osszOra + tilt) % napDb;
				if ( atlag < 5 )
				{
					atlag = 5;
					marad = 0;
				}
				teny		= 0;
				for ( int napNr = 0 ; napNr < napDb ; napNr++ )
				{
					if ( marad > 0 )
					{
						// When there is a remainder, one more period is allowed before lessons
						// count as outside the limit.
						for ( oraNr = atlag + 2 ; oraNr <= maxOraNr ; oraNr++ )
						{
							if( dralariaTanId[oraNr, napNr] >= 0 ) teny++;
						}
					}
					else
					{
						for ( oraNr = atlag + 1 ; oraNr <= maxOraNr ; oraNr++ )
						{
							if( dralariaTanId[oraNr, napNr] >= 0 ) teny++;
						}
					}
				}
				tenyOra		= osszOra + tilt - teny;
				atlag		= tenyOra / napDb;
				marad		= tenyOra % napDb;
				if ( atlag < 5 )
				{
					atlag = 5;
					marad = 0;
				}
			}
			while ( bAtlag == true );
			// A remainder rounds the limit up; Fejlec takes this back off for display.
			if ( marad > 0 ) atlag++;
			this.teny		= tenyOra;
			this.elobb		= elobb;
			this.kivul		= teny;
			this.tilt		= tilt;
			if ( atlag < maxOraNr )
			{
				// The stored limit is shifted by the starting period so that it becomes a period
				// index.
				this.atlag	= atlag  +  kezdoOraNr - 1;
				this.marad	= marad;
			}
			else
			{
				this.atlag	= maxOraNr;
				this.marad	= 0;
			}
			int marad1	= 0;
			// Counts the days whose cell in period atlag is forbidden or holds a fixed lesson.
			// When that count exceeds the remainder and the total covers at least 5 periods per
			// day, it replaces the remainder.
			if ( marad > 0 )
			{
				for ( int napNr = 0 ; napNr < CAkt.napDb ; napNr++ )
				{
					int id = dralariaTanId[atlag, napNr];
					if ( dralariaTilt[atlag, napNr] >= 0 )
						marad1++;
					else
					{
						if (id >= 0) if ( dralariaFix[atlag, napNr] ) marad1++;
					}
				}
				if ( marad1 > marad && osszOra >= napDb * 5 )
					this.marad	= marad1;
				else
					this.marad = marad;
			}
		}
		/// <summary>
		/// Works only for a type-cs entity with a name. It relies on atlag, marad, elobb and
		/// osszOra from OraAtlagSet, and removes lessons through CTan.ElhDel.
		/// </summary>
		public void DralariaPerSet()
		{
			if ( tip != CEnum.tip.cs || nev.Equals("") ) return;
			int tilt	= 0;
			for (int napNr = 0 ; napNr < CAkt.napDb ; napNr++)
			{
				for (int oraNr = CAkt.kezdoOra ; oraNr <= (int)cMax.Ora ; oraNr++)
					if ( dralariaTilt[oraNr, napNr] >= 0 ) tilt++;
			}
			for (int napNr = 0 ; napNr < CAkt.napDb ; napNr++)
			{
				for (int oraNr = 0 ; oraNr <= (int)cMax.Ora ; oraNr++)
					dralariaPer[oraNr, napNr]	= -1;
			}
			// Example with 5 days, starting period 1 and cMax.Ora 8: maxSzabad is 40 and
			// maxEljatKell 15; with 28 hours, 2 forbidden cells and elobb 0, eljatMax is 10.
			int maxSzabad	= CAkt.napDb * ((int)cMax.Ora - CAkt.kezdoOra + 1);
			int maxEljatKell= CAkt.napDb * ((int)cMax.Ora - CAkt.kezdoOra - 5 + 1);
			int eljatMax	= maxSzabad - osszOra - tilt + elobb;
			if ( eljatMax > maxEljatKell ) eljatMax = maxEljatKell;
			int eljat		= 0;
			// Periods above zaroOra are cleared outright. When ruFigyelPer is off, a remainder
			// moves zaroOra one period higher.
			int zaroOra		= atlag  +  perIng - 1;
			if ( ! CAkt.ruFigyelPer ) if ( marad > 0 ) zaroOra++;
			bool bTanHo		= false;
			for (int oraNr = (int)cMax.Ora ; oraNr >= CAkt.kezdoOra ; oraNr--)
			{
				if ( eljat >= eljatMax ) break;
				if ( oraNr > zaroOra )
				{
					// Every allowed cell is taken. Empty cells are marked directly; placed lessons
					// only when elh is 1, after ElhDel removes them.
					for ( int napNr = 0 ; napNr < CAkt.napDb ; napNr++ )
					{
						if ( dralariaTilt[oraNr, napNr] == -1 )
						{
							int id		= dralariaTanId[oraNr, napNr];
							int oraId	= dralariaOraNr[oraNr, napNr];
							if ( id == -1 )
							{
								dralariaPer[oraNr, napNr]	= -6;
								eljat++;
							}
							else if ( id >= 0 )
							{
								CTan tan	= CTan.TanGet(id);
								COra ora	= tan.matOra[0, oraId];
								if ( ora.elh == 1 )
								{
									tan.ElhDel(oraId);
									dralariaPer[oraNr, napNr]	= -6;
									eljat++;
								}
							}
						}
					}
				}
				else
				{
					// At or below zaroOra, each round picks one cell. For each day it takes the
					// first unmarked, allowed cell within perIng periods downward from oraNr that
					// is empty or holds a lesson with elh 1.
					while ( eljat < eljatMax )
					{
						int minSuly	= 32000;
						int minOra	= -1;
						int minNap	= -1;
						for ( int napNr = CAkt.napDb - 1 ; napNr >= 0 ; napNr-- )
						{
							bTanHo					= false;
							int napSuly				= 0;
							int perCol				= -1;
							int perRow				= -1;
							for ( int perOraNr = oraNr ; perOraNr >= oraNr - perIng + 1 ; perOraNr-- )
							{
								if ( perOraNr < CAkt.kezdoOra ) break;
								if ( dralariaPer[perOraNr, napNr] == -1 )
								{
									if ( dralariaTilt[perOraNr, napNr] != -1 ) continue;
									int id				= dralariaTanId[perOraNr, napNr];
									int oraId			= dralariaOraNr[perOraNr, napNr];
									if ( id == -1 )
									{
										napSuly			= 0;
										bTanHo			= true;
										perRow			= perOraNr;
										perCol			= napNr;
										break;
									}
									else if ( id >= 0 )
									{
										CTan  tan		= CTan.TanGet(id);
										COra  ora		= tan.matOra[0, oraId];
										// With ruFigyelPer off, lessons with elh 1 and a weight of
										// 250 or more are passed over.
										if ( ! CAkt.ruFigyelPer
											&& ora.elh == 1 && ora.suly >= 250 )
											continue;
										if ( ora.elh == 1 )
										{
											napSuly		= ora.suly;
											bTanHo		= true;
											perRow		= perOraNr;
											perCol		= napNr;
											break;
										}
									}
								}
							}
							if ( bTanHo )
							{
								// The lowest weight wins. Days are scanned from the last and only
								// a strictly lower weight replaces the choice, so later days win
								// ties. An empty cell has weight 0 and stops the scan.
								if ( napSuly < minSuly )
								{
									minSuly		= napSuly;
									minOra		= perRow;
									minNap		= perCol;
									if ( minSuly == 0 ) break;
								}
							}
						}
						// When no day offers a cell, this period is finished and the walk moves
						// one period lower.
						if ( minNap >= 0 )
						{
							int id				= dralariaTanId[minOra, minNap];
							int oraId			= dralariaOraNr[minOra, minNap];
							if ( id == -1 )
							{
								// A chosen cell is marked -5 so later rounds skip it. Removing a
								// lesson also raises perSuly by 2.
								dralariaPer[minOra, minNap]	= -5;
								eljat++;
							}
							else if ( id >= 0 )
							{
								CTan tan			= CTan.TanGet(id);
								tan.ElhDel(oraId);
								dralariaPer[minOra, minNap]	= -5;
								perSuly				   += 2;
								eljat++;
							}
						}
						else break;
					}
				}
			}
			if ( perSuly >= 600 ) perSuly = 600;
		}
		//--------
		public static string[]	NevSorted(int pTip)
		{
			// Returns the names of the given type in SortedList key order, which uses the default
			// comparer.
			SortedList l = new SortedList();
			int aNev = 0;
			for ( int i = 0 ; i < collNev.Count ; i++ )
			{
				CNev d = (CNev)collNev[i];
				if ( d.tip == pTip )
				{
					string aNevStr = String.Copy (d.nev);
					l[aNevStr] = aNevStr;
					aNev++;
				}
			}
			int n = 0;
			string[] r = new String[aNev];
			foreach ( DictionaryEntry e in l )
			{
				r[n] = (string)e.Value;
				n++;
			}
			return r;
		}
		/// <summary>
		/// Returns one more than the largest id in collNev, or 0 when the list is empty. Ids of
		/// deleted entities below the maximum are not reused.
		/// </summary>
		public static int		NevIdUj()
		{
			int maxId	= -1;
			int id		= -1;
			for ( int i = 0 ; i < collNev.Count ; i++ )
			{
				CNev d	= (CNev)collNev[i];
				id		= d.id;
				if ( id > maxId ) maxId = id;
			}
			return maxId + 1;
		}
		/// <summary>
		/// Rejects an unknown type without a message. Rejects, with a message, an empty name or one
		/// that matches an existing name of the same type, ignoring case and surrounding spaces.
		/// </summary>
		public static bool		NevControll(int pTip, string pNevU)
		{
			string cim	= CL.Get("2307") + ": " + CL.Get("1730") + ": " + CL.Get("2617");
			if ( pTip != CEnum.tip.ok && pTip != CEnum.tip.ta && pTip != CEnum.tip.cs && pTip != CEnum.tip.ht && pTip != CEnum.tip.he )
				return false;
			if ( pNevU.Equals("") )
			{
				MessageBox.Show(CL.Get("2312"), cim);
				return false;
			}
			string nevU		= pNevU.ToLower().Trim();
			string nevJelU	= "";
			for ( int i = 0 ; i < collNev.Count ; i++ )
			{
				CNev d		= (CNev)collNev[i];
				if ( d.tip == pTip )
					nevJelU = d.nev.ToLower().Trim();
				if ( nevU.Equals(nevJelU) )
				{
					MessageBox.Show(CL.Get("2314"), cim);
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Clears all cells, then writes the lesson text for each placed lesson. For types ta and
		/// ht, a positive weight replaces that text with the weight and a label.
		/// </summary>
		public void DralariaCellaSet()
		{
			for (int oraNr = 0 ; oraNr <= (int)cMax.Ora ; oraNr++)
			{
				for ( int napNr = 0 ; napNr < CAkt.napDb ; napNr++ )
				{
					dralariaCella[oraNr, napNr]	= "";
				}
			}
			for ( int oraNr = 0 ; oraNr <= (int)cMax.Ora ; oraNr++ )
			{
				for ( int napNr = 0 ; napNr < CAkt.napDb ; napNr++ )
				{
					int tanId				= dralariaTanId[oraNr, napNr];
					int oraId				= dralariaOraNr[oraNr, napNr];
					if ( tanId >= 0 )
					{
						string nevText	= CStr.DralariaCellaTxt(tanId, oraId, tip, nev, false);
						dralariaCella[oraNr, napNr] = nevText;
					}
					if ( tip == CEnum.tip.ta || tip == CEnum.tip.ht )
					{
						if ( dralariaSuly[oraNr, napNr] > 0 )
							dralariaCella[oraNr, napNr] = "" + dralariaSuly[oraNr, napNr] + " " + CL.Get("1103") + "";
					}
				}
			}
		}
		/// <summary>
		/// The summary part is padded to 110 characters before the placement text for pPnt is
		/// appended.
		/// </summary>
		public string Fejlec(CPnt pPnt)
		{
			string m		= "";
			string u		= "";
			m				= CStr.TipTxt(tip, 1) + ":  " + nev;
			m				= m + "  [ " + CL.Get("1806") + ":" + osszOra;
			m				= m + "  " + CL.Get("1824") + ":" + tilt;
			int atlag		= this.atlag;
			// OraAtlagSet rounded atlag up when there was a remainder; this shows the lower value
			// next to the remainder.
			if ( marad > 0 ) atlag--;
			if ( tip == CEnum.tip.cs )
			{
				u			= u + "  " + CL.Get("1122") + ":" + elobb;
				u			= u + "  " + CL.Get("1123") + ":" + kivul;
				u			= u + "  " + CL.Get("1116") + ":" + atlag;
				u			= u + "  " + CL.Get("1121") + ":" + marad;
			}
			m				= m + u + " ]";
			m				= m.PadRight(110, ' ')
				+ CL.Get("1826") + ":" + CStr.ElhTxt(pPnt);
			return m;
		}
	
		/// <summary>
		/// Fills CAkt.dralariaNev after CAkt.RNevInit. Forbidden cells show only the forbidden
		/// label; the other cells show their text, with a fixed label added when the placement is
		/// fixed.
		/// </summary>
		public void RNevSet()
		{
			if ( nev == "" ) return;
			CAkt.RNevInit();
			DralariaCellaSet();
			for ( int oraNr = 0 ; oraNr <= (int)cMax.Ora ; oraNr++ )
			{
				for ( int napNr = 0 ; napNr < CAkt.napDb ; napNr++ )
				{
					string cellaText	= "";
					string nevText		= dralariaCella[oraNr, napNr];
					if ( dralariaTilt[oraNr, napNr] >= 0 )
						cellaText = CL.Get("1824");
					else
					{
						cellaText	= nevText;
						if ( dralariaFix[oraNr, napNr] ) cellaText += " " + CL.Get("1810");
					}
					CAkt.dralariaNev[oraNr, napNr] = cellaText;
				}
			}
		}
	}
}
