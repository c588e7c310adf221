namespace torvaDex {
  /// <summary>
  /// Int constants for the places that take a name type or a print layout where an int is
  /// expected: tip follows cTip, prMit the prMitIr numbers of CPr.ExcelLetrehoz and ControlMindSet.
  /// </summary>
  public class CEnum {
    public class tip {
      public const int ok=(int)cTip.Ok;
      public const int ta=(int)cTip.Ta;
      public const int cs=(int)cTip.Cs;
      public const int ht=(int)cTip.Ht;
      public const int he=(int)cTip.He;
    }

    public class prMit {
      public const int prLap=0;
      public const int prSor=1;
      public const int prTan=2;
      public const int prFel=3;
      public const int prNev=4;
      public const int prKap=5;
      public const int prTilt=6;
      public const int prService=7;
    }
  }//class
}//namespace
