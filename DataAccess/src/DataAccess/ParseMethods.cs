/*
 * Converts spreadsheet text to double or int values and decides what happens when a cell is not a
 * number. Each parser first sorts the input as Null, Text or Number, using isNumber as a cheap
 * character screen and an invariant-culture TryParse as the final check. It then returns either
 * the parsed value or the supplied default. The ErrorResp choice controls only the side effects on
 * failure, which are logging and setting shared Persistent flags; the return value is the default
 * in every failing case.
 */
using System.Globalization;

namespace DataAccess
{

  public class ParseMethods
  {
    /// <summary>
    /// IGNORE fails silently, WARN logs and sets DataWarning, and HALT logs and sets Halt_Scenario
    /// and Fatal; none of them throws.
    /// </summary>
    public enum ErrorResp:short {IGNORE, WARN, HALT};

//      double     ParseDbl()
//      ==========================================================================================
    public double ParseDbl(
      string value,
      string fName="Unknown",
      string vName="Unknown",
      ErrorResp ErrResp= ErrorResp.IGNORE,
      double vdefault=0.00)
    {
      string model="Number";
      // Null, empty or all-whitespace input is caught here before isNumber, which reads s.Length.
      if (string.IsNullOrWhiteSpace(value))
                  { model="Null";            }
      else if (!isNumber(value))
                  { model="Text";            }
      // isNumber lets through some strings that are still no number (for example "1.2.3" or
      // "1 2"); those take the same error response as text.
      double d= 0;
      // Invariant culture makes '.' the decimal separator whatever the machine's locale, so "3.5"
      // parses the same everywhere.
      if (model.Equals("Number") && !double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                  { model="Text";            }
      if (model.Equals("Number"))  return d;
      string v= value;
      if(model=="Null") v= "(null)";
      // For example, value abc for PriceYear3 in Fuel.xls gives: Fuel.xls  variable(PriceYear3)
      // value:abc: is not a number.
      string s= fName+"  variable("+vName+")  value:"+v+": is not a number.";
      if         (ErrResp== ErrorResp.WARN)  {
                  Persistent.Flags.DataWarning= true;
                  Common.TraceLogger.l.TraceError ("\tData Error in "+s+
                    " Set to default value: "+vdefault.ToString());
      } else if  (ErrResp== ErrorResp.HALT)  {
                  Persistent.Flags.Halt_Scenario= true;   
                  Persistent.Flags.Fatal= true;
                  Common.TraceLogger.l.TraceError ("\tFatal Data Error in "+s+
                                    "  Scenario will be halted.");  }
      // HALT still returns the default; this method does not stop execution, it only sets flags.
      return vdefault;
    }
//      int     ParseInt()
//      ==========================================================================================
    public int ParseInt(
      string value,
      string fName="Unknown",
      string vName="Unknown",
      ErrorResp ErrResp= ErrorResp.IGNORE,
      int vdefault=0)
    {
      string model="Number";
      if (string.IsNullOrWhiteSpace(value))
                  { model="Null";            }
      else if (!isNumber(value))
                  { model="Text";            }
      // Same gate as ParseDbl, but a decimal point, exponent or out-of-range value that isNumber
      // accepts, such as "2.5" or "1E5", also takes the error response.
      int n= 0;
      if (model.Equals("Number") && !int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out n))
                  { model="Text";            }
      if (model.Equals("Number"))  return n;
      string v= value;
      if(model=="Null") v= "(null)";
      string s= fName+"  variable("+vName+")  value:"+v+": is not a number.";
      if         (ErrResp== ErrorResp.WARN)  {
                  Persistent.Flags.DataWarning= true;
                  Common.TraceLogger.l.TraceError ("\tData Error in "+s+
                    " Set to default value: "+vdefault.ToString());
      } else if  (ErrResp== ErrorResp.HALT)  {
                  Persistent.Flags.Halt_Scenario= true;   
                  Persistent.Flags.Fatal= true;
                  Common.TraceLogger.l.TraceError ("\tFatal Data Error in "+s+
                                    "  Scenario will be halted.");  }
      return vdefault;
    }
    /// <summary>
    /// Character screen only: it allows digits, spaces anywhere, any number of '.' when the string
    /// is longer than one character, a sign at position 0, an uppercase E at position 3 or later,
    /// and signs anywhere after that E. A lowercase e is rejected.
    /// </summary>
    public bool isNumber (string s)
    {
      int len= s.Length;  if (len==0)  return false;
      int Blanks= 0;
      int NonDigits= 0;
      int Signs= 0;
      bool Exponent= false;
      for (int i = 0; i < len; i++)
      {
        bool Accepted= false;
        char c = s[i];
        if (c=='0')  Accepted= true;
        else if (c=='1')  Accepted= true;
        else if (c=='2')  Accepted= true;
        else if (c=='3')  Accepted= true;
        else if (c=='4')  Accepted= true;
        else if (c=='5')  Accepted= true;
        else if (c=='6')  Accepted= true;
        else if (c=='7')  Accepted= true;
        else if (c=='8')  Accepted= true;
        else if (c=='9')  Accepted= true;
        else if (c=='E' && i>2) {Accepted= true; Exponent= true;}
        else if (c==' ') {Accepted= true; Blanks++; NonDigits++;}
        else if (c=='.' && len>1) {Accepted= true; NonDigits++;}
        else if (c=='-' && i==0) {Accepted= true; NonDigits++; Signs++;}
        else if (c=='+' && i==0) {Accepted= true; NonDigits++; Signs++;}
        else if (c=='-' && i> 0 && Exponent) {Accepted= true; NonDigits++; Signs++;}
        else if (c=='+' && i> 0 && Exponent) {Accepted= true; NonDigits++; Signs++;}
        if  (!Accepted)  return false;
      }
      // Every space adds to Blanks, so Blanks equal to len means the string is all spaces.
      if  (Blanks==len)   return false;
      // Rejects strings made only of signs, points and spaces, such as "-.".
      if  (NonDigits==len)    return false;
      // With an exponent, up to two signs pass at once and skip the count of points and signs
      // below; "12.5E-3" passes here.
      if  (Exponent && Signs<=2)  return true;
      // NonDigits minus Blanks counts only '.', signs and exponent signs. For example "-1.5" gives 2
      // and passes, while "+-." never gets this far because the sign rule rejects it first.
      if  ((NonDigits-Blanks)>2)  return false;
      return true;
    }
  }
}
