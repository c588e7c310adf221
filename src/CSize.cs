/*
 * Keeps 51 size values: orgS is the built-in set and prvS the working copy. OlvasSize loads the
 * copy from size.ini, MentSize writes it back one value per line, and OrginalVissza resets it from
 * orgS.
 */
using System;
using System.IO;

namespace torvaDex
{

	//**---------------------------------------------------
	public class CSize
	{
		public static int[] orgS={ 306,292,122,148,141,135,157,709,63,
			29,22,65,32,22,48,30,22,66,30,22,
			60,30,22,30,24,51,57,54,28,22,35,
			80,50,50,35,43,30,0,130,0,30,30,0,
			130,0,40,30,0,80,0,20};

		public static int[] prvS = new int[51];

		public CSize()
		{
		}

		//*-------------------------------------------------
		public static void OrginalVissza()
		{
			for (int i1 = 0; i1 < 51; i1++)
				prvS[i1] = orgS[i1];
		}

		//*-------------------------------------------------
		public static void MentSize()
		{
			StreamWriter sw;

			// A relative path, so it resolves against the current working directory.
			sw = File.CreateText("size.ini");

			for (int i1 = 0; i1 < 51; i1++)
				sw.WriteLine("{0}", prvS[i1]);

			sw.Close();
		}

		//*-------------------------------------------------
		public static void OlvasSize()
		{
			StreamReader sr;

			try
			{
				using (sr = File.OpenText("size.ini"))
                for (int i1 = 0; i1 < 51; i1++)
					prvS[i1] = System.Int32.Parse(sr.ReadLine());
			}
			catch
			{
				// Any read or parse failure resets all values, including ones already read.
				OrginalVissza();
			}


		}
		//&&----------------------
	}
}
