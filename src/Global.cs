/*
 * Keeps the program's registration and trial state in the LocalMachine registry subkey
 * SOFTWARE\Microsoft\Dbpath1, and holds an empty designer form. The value R holds the state: "0"
 * means trial, "1" registered and "-1" trial over. RegisterWhenFirstRun creates the subkey with R
 * set to "0" and the install date. ComputeRemainingDays turns that date into days left, and
 * IsWithinTrial uses the count, writing "-1" once it leaves the allowed range. GenerateKey derives
 * a key from a name; IsValidKey compares a supplied key against it, and RegisterRegistration
 * stores the licensee and key and sets R to "1".
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D; //for add path
//immediate for add paths and transform method
                                         

using System.Xml;               //for retrieve from xml file when poin convert
using System.Collections;                                                               //4 ArrayList




using System.Windows.Forms;

using System.Security.Cryptography;
using System.Globalization;


namespace Smarcha
{
    //=================================================================================================================================================================================================================//
									//REGISTRATION CLASS
    //=================================================================================================================================================================================================================//
    //=========
    //This class controls registration.
		
   
   public class Registration
   {
      public Registration()
	  {
	  }
      /// <summary>
      /// Returns true only when R reads "1". If the subkey is missing, OpenSubKey returns null, the
      /// next call throws, and the catch yields false.
      /// </summary>
      public bool IsRegistered() //return true/false 
      {
		 
		 bool result = false;


		 try
		 {
			Microsoft.Win32.RegistryKey keyLM = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE", false);
			Microsoft.Win32.RegistryKey keyMicroSoft = keyLM.OpenSubKey("Microsoft");
			Microsoft.Win32.RegistryKey keyvevPath = keyMicroSoft.OpenSubKey("Dbpath1");
			string reg = Convert.ToString(keyvevPath.GetValue("R"));
			if(reg=="1")
			{
				
				result=true;                    //only if the "R" has been assigned '1'
			}
		 }
		 catch
		 {
			return false;
		 }

		 return result;                         //  result=true / false
      }

		/// <summary>
		/// Any registry error returns true, and R values other than "-1" and "0" (including "1")
		/// leave the result true. The subkey is opened writable so that an expired trial can be
		/// marked.
		/// </summary>
		public bool IsWithinTrial()
		{
			bool result=true;
			try
			{
				Microsoft.Win32.RegistryKey keyLM=Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE",false);
				Microsoft.Win32.RegistryKey keyMicroSoft=keyLM.OpenSubKey("Microsoft",false);
				Microsoft.Win32.RegistryKey keyvevPath=keyMicroSoft.OpenSubKey("Dbpath1",true);
				string reg= Convert.ToString(keyvevPath.GetValue("R"));
				if(reg=="-1")
				{
					result=false;
				}
				else if (reg=="0")
				{
					// Remaining days must lie between 0 and TRIAL_DAYS. A stored date in the
					// future gives more than TRIAL_DAYS and is treated as expired, the same as a
					// negative count.
					int remainingdays=ComputeRemainingDays();
					if ((remainingdays<=Glb.TRIAL_DAYS)&&(remainingdays>=0))
					{
						result=true;
					}
					else
					{
						// Marks the trial as over, so later calls return false at the "-1" check
						// without recomputing.
						keyvevPath.SetValue("R","-1");
						result=false;
					}
				}
				return result;
			}
			catch
			{
				return true;
			}
		}
		
		
		
		
		
		/// <summary>
		/// Keys are compared exactly and case-sensitively after trailing NUL characters are
		/// stripped; GenerateKey leaves a NUL at the end of its output. An empty name yields an
		/// empty key, which is rejected by the length check; a null name makes GenerateKey throw.
		/// </summary>
		public bool IsValidKey(string email,string key)
		{
			if (string.IsNullOrEmpty(key))
			{return false;}
			string isvalidkey = GenerateKey(email).TrimEnd('\0');
			if (isvalidkey.Length != 0 && string.Equals(isvalidkey, key.TrimEnd('\0'), StringComparison.Ordinal))
			{return true;}
				
			else
			{return false;}
		}
		
		
		
		
		
		
		
		/// <summary>
		/// Creates the state subkey only when no subkey under SOFTWARE\Microsoft ends with Dbpath1
		/// (ignoring case), so an existing trial date is not reset. The date is split into year
		/// minus 2000, month and day, which ComputeRemainingDays reassembles. This needs write
		/// access to LocalMachine; failures propagate, and the method returns true whenever it
		/// completes.
		/// </summary>
		public bool RegisterWhenFirstRun()
		{
			string result="0";
			Microsoft.Win32.RegistryKey DBKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
			Microsoft.Win32.RegistryKey DBsubKey = DBKey.OpenSubKey("Microsoft", true);
			string[] SubKeyNames = DBsubKey.GetSubKeyNames();
			bool NotContains = true;
			Microsoft.Win32.RegistryKey DBMyKey = null;
			foreach (String subkeyname in SubKeyNames)
			{
				if (subkeyname.EndsWith("Dbpath1", StringComparison.OrdinalIgnoreCase))
				{
					NotContains = false;
					break;
				}
			}
			if (NotContains)
			{
				DBMyKey = DBsubKey.CreateSubKey("Dbpath1");
				DBMyKey.SetValue("R", result);
				DBMyKey.SetValue("General", DateTime.Now.Year - 2000);
				DBMyKey.SetValue("Specific", DateTime.Now.Month);

				DBMyKey.SetValue("Detail", DateTime.Now.Day);
				DBMyKey.SetValue("LT", "");
				DBMyKey.SetValue("LK", "");
				DBMyKey.SetValue("CUL", "");
			}
			DBKey.Close();

			return true;
		}

      /// <summary>
      /// Same lookup as RegisterWhenFirstRun but case-sensitive. The subkey is created or opened
      /// writable, then the licensee, the key and R = "1" are written, which makes IsRegistered
      /// return true.
      /// </summary>
      public bool RegisterRegistration(string ver, string exepath,string key, string licensedto)
      {
		 string result="1";
			Microsoft.Win32.RegistryKey DBKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
            Microsoft.Win32.RegistryKey DBsubKey = DBKey.OpenSubKey("Microsoft", true);
            string[] SubKeyNames = DBsubKey.GetSubKeyNames();
            bool NotContains = true;
            Microsoft.Win32.RegistryKey DBMyKey = null;
            foreach (String subkeyname in SubKeyNames)
            {
               if (subkeyname.EndsWith("Dbpath1"))
               {
                  NotContains = false;
                  break;
               }
            }
            if (NotContains)
            {
               DBMyKey = DBsubKey.CreateSubKey("Dbpath1");
            }
            else
            {
               DBMyKey = DBsubKey.OpenSubKey("Dbpath1",true);
            
            }

			DBMyKey.SetValue("LT",licensedto);
			DBMyKey.SetValue("LK",key);		
			DBMyKey.SetValue("R",result);
           
            DBKey.Close();
      		 return true;
      }

      /// <summary>
      /// Reads one named value as a string; a missing subkey or any other error gives an empty
      /// string.
      /// </summary>
      public string GetRegIE(string iename)
      {
		 string result=null;
		 Microsoft.Win32.RegistryKey keyLM=Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE",false);
		 try
		 {
			
			Microsoft.Win32.RegistryKey keyMicroSoft=keyLM.OpenSubKey("Microsoft");
			Microsoft.Win32.RegistryKey keyvevPath=keyMicroSoft.OpenSubKey("Dbpath1",false);
			result   = Convert.ToString(keyvevPath.GetValue(iename));
			keyLM.Close();
		 }
		 catch
		 {
		      keyLM.Close();
		 	  return "";
		 }
         return result;
      }

      /// <summary>
      /// Days left equals TRIAL_DAYS minus the whole days since the stored date. For example, with
      /// TRIAL_DAYS at 30 and 12 days elapsed, the result is 18. A missing or invalid date throws
      /// inside the try and returns TRIAL_DAYS.
      /// </summary>
      public int ComputeRemainingDays()
      {
         int result = Glb.TRIAL_DAYS;
         try
         {
            Microsoft.Win32.RegistryKey keyLM = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE",true);	
            Microsoft.Win32.RegistryKey keyMicroSoft = keyLM.OpenSubKey("Microsoft");
			Microsoft.Win32.RegistryKey keyvevPath = keyMicroSoft.OpenSubKey("Dbpath1");

			string reg =Convert.ToString(keyvevPath.GetValue("R"));
         	// The year is stored as an offset from 2000.
         	int age = 2000 + Convert.ToInt16(keyvevPath.GetValue("General"));
         	int month = Convert.ToInt16(keyvevPath.GetValue("Specific"));
         	int day = Convert.ToInt16(keyvevPath.GetValue("Detail"));
         	DateTime regDateOfSoftware = new DateTime(age, month, day);
         	TimeSpan ts = DateTime.Now - regDateOfSoftware;
			result = Glb.TRIAL_DAYS - ts.Days;
         }
         catch
         {
      		return result;
         }
         return result;
      }

      /// <summary>
      /// Maps a name to a code shaped XXXXX-XXXXX-XXXXX followed by a NUL, or to an empty string
      /// for an empty name. Three accumulators are folded over the characters, each kept under
      /// 100000. Five characters are then taken from each accumulator, shifted until they are
      /// letters or digits, and uppercased.
      /// </summary>
      public string GenerateKey(string Name)
		{
		    Int64 nombre1,nombre2,nombre3;
		    char[] longcode = new Char[16];
		    string Key="";
		    nombre1 = 0;
		    nombre2 = 0;
		    nombre3 = 0;
		    //========
			Int32 nLoop, nLen;
			char[] chName;
			chName= Name.ToCharArray();
			nLen = Name.Length;

		    if(nLen!=0){

			    //======= text generation
			    for(nLoop = 1; nLoop <= nLen; nLoop++)
			    {
				   // nLoop is 1-based here. nombre3 is overwritten on each pass, so only its value
				   // from the last character counts.
				   nombre1 = Convert.ToInt64(nombre1 + Convert.ToInt32(chName[nLoop-1]) * nLoop * nLoop * (nLoop * Math.Sqrt(chName[nLoop-1]) + 1)) % 100000;
				   nombre2 = (nombre2 * nLoop + Convert.ToInt64(Math.Pow(Convert.ToInt32(chName[nLoop-1]),2) * nLoop)) % 100000;
				   nombre3 = (nombre2 + Convert.ToInt64(Math.Sqrt(Convert.ToDouble(nombre1)))) % 100000;
			    }

			    //======= intermediate results
			    for(nLoop = 0; nLoop < 5; nLoop++)
			    {
				   // Each slot mixes its accumulator with the cube of its slot index, modulo 128,
				   // so the five slots taken from one accumulator start from different raw values.
				   longcode[nLoop] = Convert.ToChar((nombre1 + 31 + nLoop * nLoop * nLoop) % 128);      //casting int ---> system char in ASCII
			    }
			    for(nLoop = 5; nLoop < 10; nLoop++)
			    {
				   longcode[nLoop] = Convert.ToChar((nombre2 + 31 + nLoop * nLoop * nLoop) % 128);
			    }
			    for(nLoop = 10; nLoop < 15; nLoop++)
			    {
				   longcode[nLoop] = Convert.ToChar((nombre3 + 31 + nLoop * nLoop * nLoop) % 128);
			    }

			    // Slot 15 is a NUL character that is carried into the returned string.
			    longcode[15] = (char)0;
			    //========finetune
			    //if the ch is not a digit or a letter, shift it until it is
			   for(nLoop = 0; nLoop < 15; nLoop++)
			    {
				     // Each non-alphanumeric code is advanced by 31 plus 7 times its index, modulo
				     // 128, until it lands on a digit or letter. For example, at index 0 a value
				     // of 5 becomes 36 ('$') and then 67 ('C').
				     while ( (longcode[nLoop] < '0' || longcode[nLoop] > '9')
				          && (longcode[nLoop] < 'A' || longcode[nLoop] > 'Z')
				          && (longcode[nLoop] < 'a' || longcode[nLoop] > 'z') ) 
				     {
					    longcode[nLoop] = Convert.ToChar((longcode[nLoop] + 31 + 7 * nLoop) % 128);
				     }
			    }

			    //======= uppercasing
			    TextInfo ti = new CultureInfo("en-US",false).TextInfo;    	
			      // Uppercasing uses the fixed en-US TextInfo, so the result does not depend on
			      // the machine's current culture. Dashes are inserted after indices 4 and 9.
			      for (int i = 0; i < longcode.Length; i++)
			      {
				     Key += ti.ToUpper(longcode[i]);
				     if (i == 4 || i == 9)
				     {
					   Key+= '-';
				     }
			      }
		    }//end of null string
		    return Key;
		}
	}//end of class Registration
    //=================================================================================================================================================================================================================//

   public class frmFile : System.Windows.Forms.Form
   {
	  #region Windows Form Designer generated code

	  private System.ComponentModel.IContainer components;

	  /// <summary>
	  /// Disposes the designer's component container before the base form releases its own
	  /// resources.
	  /// </summary>
	  protected override void Dispose( bool disposing )
	  {
		 if( disposing )
		 {
			if( components != null )
			   components.Dispose();
		 }
		 base.Dispose( disposing );
	  }

	  private void InitializeComponent()
	  {
		 this.SuspendLayout();
		 // 
		 // frmFile
		 // 
		 this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		 this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		 this.ClientSize = new System.Drawing.Size(284, 264);
		 this.Name = "frmFile";
		 this.Text = "frmFile";
		 this.Activated += new System.EventHandler(this.frmFile_Activated);
		 this.ResumeLayout(false);
	  }
	  #endregion

		public frmFile()
		{
		 //
		 // Required for Windows Form Designer support
		 //
		 InitializeComponent();
		}

	  /// <summary>
	  /// Wired to Activated in InitializeComponent; the handler does nothing.
	  /// </summary>
	  private void frmFile_Activated(object sender, System.EventArgs e)
	  {

	  }

   }///end of class frmFile
    //=================================================================================================================================================================================================================//
}
