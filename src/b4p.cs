/*
 * Hosts a forms program and runs it end to end. The constructor builds the helper objects and
 * finds the install directory. It then calls initialize, _globals and __main_app_start, and runs
 * the message loop on whichever form is set as shownForm. Controls live in htControls under "_"
 * plus the lowercased name from FixRuntimeControlName, and event handlers find the control that
 * raised an event through sender. Numbers are kept as strings, read with the invariant culture,
 * with an empty string counted as 0. Each __main_ method traps its own exceptions, reports them
 * through ShowError, and returns "".
 */
using Dbasic.EnhancedControls;
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace Dbasic 
{
	public partial class b4p
	{
		/// <summary>
		/// ShowError closes this form when the user chooses to stop, and CloseProgram leaves it out
		/// when it closes the other forms.
		/// </summary>
		public EnhancedControls.CEnhancedForm mainForm;
		/// <summary>
		/// After startup, the constructor runs Application.Run on this form if it is set;
		/// CloseProgram clears it.
		/// </summary>
		public EnhancedControls.CEnhancedForm shownForm;
		public EnhancedControls.CEnhancedObject CEnhancedObject;

		public CaseInsensitiveComparer caseNotCompare ;
		public Comparer caseCompare;
		public CCompareNumbers numbersCompare ;
		
		
		public Color transColor=Color.Violet ; 
		/// <summary>
		/// Set when the user stops after an error, or when CloseProgram runs. Once it is set,
		/// ShowError returns true straight away and shows nothing.
		/// </summary>
		public bool quitFlag;
		public Hashtable htSubs=new Hashtable();   
		/// <summary>
		/// Holds every runtime control, form and timer under "_" plus its lowercased fixed name.
		/// ShowError walks it to pause timers, and CloseProgram walks it to close and dispose
		/// everything.
		/// </summary>
		public Hashtable htControls=new Hashtable();
		
		public System.Text.ASCIIEncoding ae=new ASCIIEncoding();

		public SolidBrush foreBrush=new SolidBrush(Color.Violet); 
		private Other Other;
		/// <summary>
		/// Key into htControls of the control whose event is being handled; the focus handlers read
		/// it to find their text box.
		/// </summary>
		public string sender="";

		private string [] localVars;
		/// <summary>
		/// Each value must implement IStream, because CloseProgram casts every entry to IStream and
		/// closes it.
		/// </summary>
		public Hashtable htStreams=new Hashtable();
		public string dateFormat,timeFormat;
		public string b4pdir;
		
		/// <summary>
		/// Stays "true" unless the directory had the "file:\" prefix and the platform is not
		/// Windows CE.
		/// </summary>
		private string cPPC;
		public Thread tdRunning;
		public Exception lastError;

		private Random rnd=new Random();		
		
		private string [] var__main_args;
		private EnhancedControls.CEnhancedForm __main_frmshops=null;
		private System.Windows.Forms.OpenFileDialog __main_diaotvor=null;
		private System.Windows.Forms.SaveFileDialog __main_diauloz=null;
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel=new Microsoft.WindowsCE.Forms.InputPanel();
		private EnhancedControls.CEnhancedMenu __main_msearch=null;
		private EnhancedControls.CEnhancedMenu __main_mupravit=null;
		private EnhancedControls.CEnhancedMenu __main_mnew=null;
		private EnhancedControls.CEnhancedMenu __main_mzmenit=null;
		private EnhancedControls.CEnhancedMenu __main_mdelete=null;
		private EnhancedControls.CEnhancedMenu __main_menu16=null;
		private EnhancedControls.CEnhancedMenu __main_mkateg=null;
		private EnhancedControls.CEnhancedMenu __main_delic=null;
		private EnhancedControls.CEnhancedMenu __main_msetup=null;
		private EnhancedControls.CEnhancedMenu __main_mabout=null;
		private EnhancedControls.CEnhancedMenu __main_mkoniec=null;
		private Door.Object __main_obj=null;
		private string var__main_cestal="";
		private Phone.Phone __main_telefon=null;
		private string var__main_jazyk_programu="";
		private Door.Object __main_dialogobject=null;
		private string var__main_subor_setup="";
		private string var__main_uprava="";
		private string var__main_zmena_kat="";
		private string var__main_stlpec="";
		private string var__main_aktualny_panel="";
		private Door.Object __main_o=null;
		private string var__main_pocetpanelov="";
		private string var__main_pridany="";
		private string var__main_zaciatok="";
		private FormLib.FormLib __main_flb=null;
		private Email.Contact __main_selectedcontact=null;
		private string var__main_smstext="";
		private Email.SMSMessage __main_smssprava=null;
		private string var__main_aktualny="";
		private string var__main_ptovary="";
		private Door.Object __main_oh=null;
		private Door.Object __main_ov=null;
		private Registry.Registry __main_reg=null;
		private string var__main_prvy="";
		private string var__main_gsmmodul="";
		private string var__main_boonovy="";
		private string var__main_lavaruka="";
		private string var__main_smstextfull="";
		private string var__main_verzia="";
		private string var__main_font="";
		private string var__main_riadok="";
		/// <summary>
		/// Fields typed object hold arrays that _globals creates, and each use casts them back to
		/// the array type. Until _globals runs they are null, so indexing them throws.
		/// </summary>
		private object var__main_casy;
		private object var__main_dni;
		private string var__main_cesta="";
		private object var__main_subory;
		private object var__main_pomoc33;
		private object var__main_pomocne;
		private string var__main_vysledok="";
		private object var__main_zorad;
		private object var__main_screen;
		private object var__main_kriteria;
		private object var__main_controls;
		private object var__main_binary;
		/// <summary>
		/// One flag per panel, sized from var__main_pocetpanelov. __main_zmena_jazyka tests flags 0
		/// to 6 to decide which panel texts it may touch.
		/// </summary>
		private object var__main_panel_vytvoreny;
		private object var__main_txt_popis;
		private object var__main_txt_kateg;


		/// <summary>
		/// The invariant culture makes a value such as "1.5" parse the same way whatever the device
		/// locale is.
		/// </summary>
		public static System.Globalization.CultureInfo cul=System.Globalization.CultureInfo.InvariantCulture;
		private static void Main (string[] args) 
		{
			new b4p(args);				
		}
		
		/// <summary>
		/// Controls that implement IEnhancedControl register the event themselves. Anything else,
		/// including a name missing from htControls (which looks up as null), is passed to
		/// CEnhancedObject together with its name.
		/// </summary>
		private void AddRuntimeEvent(string name,string eventName,string subName) 
		{
			if (htControls[name] is IEnhancedControl) 
			{
				((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName,subName);
			}
			else
			{
				CEnhancedObject.AddRunTimeEvent(htControls[name],name,eventName,subName);
			}
		}
		
		// compares to strings, and by default assumes that "" and "0" are equal
		public bool CompareEqual(string lSide,string rSide) 
		{
			if ((lSide=="" && rSide=="0") || (lSide =="0" && rSide=="")) return true;			
			return (lSide==rSide);
		}

		/// <summary>
		/// One-sided form of CompareEqual: ("","0") is true but ("0","") is false, unless the
		/// strings are identical.
		/// </summary>
		public bool LCompareEqual(string lSide,string rSide) 
		{
			if ((lSide=="" && rSide=="0")) return true;
			return (lSide==rSide);
		}
		/// <summary>
		/// Mirror of LCompareEqual: ("0","") is true and ("","0") is false.
		/// </summary>
		public bool RCompareEqual(string lSide,string rSide) 
		{
			if ((lSide=="0" && rSide=="")) return true;
			return (lSide==rSide);
		}

		
		/// <summary>
		/// Enabled timers are paused while the message box is open, so their ticks do not run
		/// during the dialog. Only timers that were running get restarted, and timers that were
		/// already off stay off. Returns true when the program is stopping, false when the user
		/// continues.
		/// </summary>
		public bool ShowError(Exception ex,string subName)
		{
			// Resets the cursor so that a wait cursor does not stay on screen behind the error
			// dialog.
			Cursor.Current=Cursors.Default;
			
			if (quitFlag) return true;
			ArrayList alTimers=new ArrayList();
			foreach (DictionaryEntry de in htControls) 
			{
				object o=de.Value;
				if (o is Timer) 
				{
					if (((Timer)o).Enabled==true) 
					{
						((Timer)o).Enabled=false;
						alTimers.Add(o);
					}
				}
			}
			// Choosing No sets quitFlag, closes the main form and returns before any timer is
			// restarted. Choosing Yes restarts the paused timers and returns false.
			if (MessageBox.Show("An error occurred on sub "+subName+".\r\n\r\n"+ex.Message+"\r\nContinue?" , "Basic4ppc", MessageBoxButtons.YesNo , MessageBoxIcon.Hand , MessageBoxDefaultButton.Button1) ==DialogResult.No)
			{
				quitFlag=true;
				if (mainForm!=null) mainForm.Close();
				return true;
			}
			foreach (Timer t in alTimers) 
			{
				t.Enabled=true;
			}
	
			return false;		

		}

		/// <summary>
		/// quitFlag is set first, so any ShowError call made during shutdown returns at once with
		/// no dialog. Streams are closed and then removed. Secondary forms are closed, timers are
		/// stopped, and every IDisposable entry is disposed.
		/// </summary>
		public void CloseProgram() 
		{
			quitFlag=true;
			shownForm=null;
			
			if (CEnhancedObject.htShemotAzamim !=null)
			{
				CEnhancedObject.htShemotAzamim.Clear();
			}
			foreach(DictionaryEntry de in htStreams) 
			{
				IStream stream=(IStream)de.Value;
				stream.Close();
			}
			htStreams.Clear();
			foreach (DictionaryEntry de in htControls) 
			{
				object o=de.Value;
				if (o is EnhancedControls.CEnhancedForm && o!=(object)mainForm) 
				{
					((EnhancedControls.CEnhancedForm)o).Close();
				}
				else if (o is Timer) 
				{
					((Timer)o).Enabled=false;
				}
				
				// Exceptions from Dispose are swallowed, so one failing control does not stop the
				// rest of the cleanup.
				try 
				{
					if (o!=null && o is IDisposable) 
					{
						((IDisposable)o).Dispose();
					}
				}
				catch 
				{
				}

			}
			htControls.Clear();
			GC.Collect();
			Cursor.Current=Cursors.Default;
		}

		/// <summary>
		/// Main only constructs this object, so the program's whole life happens inside this
		/// constructor, because Application.Run blocks until the form closes. Any exception during
		/// startup shows one message, and the constructor then returns without starting the message
		/// loop.
		/// </summary>
		public b4p(string [] args)
		{
			try 
			{
				
				CEnhancedObject=new EnhancedControls.CEnhancedObject(this);
				Other=new Other(this);
				dateFormat="MM/dd/yyyy";
				timeFormat="HH:mm";
				
				// Records the startup thread, which is also the thread that runs the message loop.
				tdRunning=Thread.CurrentThread ;
				// CodeBase is a URI-style path; GetDirectoryName leaves a "file:\" prefix of six
				// characters on Windows, or "file:" before a rooted path elsewhere, stripped below.
				b4pdir=Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
				cPPC="true";
				if (b4pdir.StartsWith(@"file:\")==true) 
				{
					// For example, "file:\C:\App" becomes "C:\App".
					b4pdir=b4pdir.Remove(0,6);
					if (Environment.OSVersion.Platform!=PlatformID.WinCE) 
					{
						cPPC="false";
					}
				}
				else if (b4pdir.StartsWith("file:")) b4pdir=b4pdir.Remove(0,5);
				var__main_args=args;
				// _globals must run before __main_app_start, because the subs index arrays that
				// only _globals allocates.
				initialize();
				_globals();
				__main_app_start();	
				// If __main_app_start sets no form, the constructor returns and the program ends.
				if (shownForm!=null) 
				{
					Application.Run (shownForm);					
				}
			}
			catch (Exception ex) 
			{
				MessageBox.Show("Error loading program.\n" + ex.Message , "Basic4ppc", MessageBoxButtons.OK , MessageBoxIcon.Hand , MessageBoxDefaultButton.Button1) ;
			}
		}		
		/// <summary>
		/// Allocates the fixed-size arrays and sets the starting values of the program variables.
		/// It returns "" like the subs, but it has no error trap of its own, so its exceptions
		/// reach the constructor's catch.
		/// </summary>
		private string _globals()
		{
			var__main_casy=new string[4];
			var__main_dni=new string[7];
			var__main_subory=new string[30];
			var__main_pomoc33=new string[2];
			var__main_pomocne=new string[7];
			var__main_zorad=new string[4];
			var__main_screen=new string[6];
			var__main_kriteria=new string[4,2];
			var__main_controls=new string[0];
			var__main_binary=new byte[0];
			var__main_pocetpanelov="7";
			// var__main_pocetpanelov is "7", so this creates seven false flags; an empty string
			// would create none.
			var__main_panel_vytvoreny=new bool[(int)((var__main_pocetpanelov=="")?0: double.Parse(var__main_pocetpanelov,cul))];
			var__main_txt_popis=new string[99];
			var__main_txt_kateg=new string[99];
			var__main_boonovy="false";
			var__main_aktualny_panel="5";
			var__main_verzia=" v1.2";
			var__main_zaciatok="0";
			var__main_font="9";
			return "";
		}
		// __main_saddpanel
		private string __main_saddpanel(string var__main_parent,string var__main_name,string var__main_left,string var__main_top,string var__main_width,string var__main_height)
		{
			string screenValue;
			try
			{
				string parentName=Other.FixRuntimeControlName(var__main_parent,"main").ToLower(cul);
				EnhancedControls.CEnhancedPanel panel=new EnhancedControls.CEnhancedPanel(this);
				panel.name="_"+Other.FixRuntimeControlName(var__main_name,"main").ToLower(cul);
				// A null or empty scale entry counts as 0, and the result is truncated. For
				// example, screen[1]="1.5" with left "7" gives 10.5, so Left is 10. Any old entry
				// under the same name is removed before Add, because Hashtable.Add throws on a
				// duplicate key.
				panel.Left=(int)(((screenValue=((string[])var__main_screen)[1])==null?0:double.Parse((screenValue=="")?"0":screenValue,cul))*((var__main_left=="")?0:double.Parse(var__main_left,cul)));panel.Top=(int)(((screenValue=((string[])var__main_screen)[2])==null?0:double.Parse((screenValue=="")?"0":screenValue,cul))*((var__main_top=="")?0:double.Parse(var__main_top,cul)));panel.Width=(int)(((screenValue=((string[])var__main_screen)[1])==null?0:double.Parse((screenValue=="")?"0":screenValue,cul))*((var__main_width=="")?0:double.Parse(var__main_width,cul)));panel.Height=(int)(((screenValue=((string[])var__main_screen)[2])==null?0:double.Parse((screenValue=="")?"0":screenValue,cul))*((var__main_height=="")?0:double.Parse(var__main_height,cul)));panel.BackColor=Color.White;((Control)htControls["_"+parentName]).Controls.Add(panel);htControls.Remove(panel.name);htControls.Add(panel.name,panel);panel.AddEvents();return "";
			}
			catch (Exception __ex)
			{
				ShowError(__ex,"__main_saddpanel");
				return "";
			}
		}
		// __main_btnteraz_click
		private string __main_btnteraz_click()
		{
			string criterion;
			try
			{
				if (LCompareEqual((criterion=((string[,])var__main_kriteria)[0,1])==null?"":criterion,"0"))
				{
					__main_zmenstav("0","1");
					__main_zmenstav("1","0");
					__main_zmenstav("2","0");
				}
				else
				{
					__main_zmenstav("0","0");
				}
				return "";
			}
			catch (Exception __ex)
			{
				ShowError(__ex,"__main_btnteraz_click");
				return "";
			}
		}
		// __main_txb_gotfocus3
		private string __main_txb_gotfocus3()
		{
			string controlName;
			try
			{
				// Drops the first character of propName, unfixes the name, and takes its eighth
				// character as the row, with the column fixed at "0". This gives one digit only,
				// and a name shorter than eight characters throws and is reported.
				controlName=Other.UnfixModuleName(((IEnhancedControl)htControls[sender]).propName.Substring(1,((IEnhancedControl)htControls[sender]).propName.Length-1));
				var__main_riadok=controlName[7].ToString(cul);
				var__main_stlpec="0";
				return "";
			}
			catch (Exception __ex)
			{
				ShowError(__ex,"__main_txb_gotfocus3");
				return "";
			}
		}
		// __main_txb_gotfocus2
		private string __main_txb_gotfocus2()
		{
			string controlName;
			try
			{
				// Takes the seventh and eighth characters of the unfixed name as the row and the
				// column, one character each.
				controlName=Other.UnfixModuleName(((IEnhancedControl)htControls[sender]).propName.Substring(1,((IEnhancedControl)htControls[sender]).propName.Length-1));
				var__main_riadok=controlName[6].ToString(cul);
				var__main_stlpec=controlName[7].ToString(cul);
				return "";
			}
			catch (Exception __ex)
			{
				ShowError(__ex,"__main_txb_gotfocus2");
				return "";
			}
		}
		// __main_btnuloz_click
		private string __main_btnuloz_click()
		{
			try
			{
				__main_uloz_kateg();
				__main_napln_typ();
				__main_spat_na_hlavnu();
				((EnhancedControls.CEnhancedTextBox)htControls["_"+Other.FixRuntimeControlName("txbtovar","main").ToLower(cul)]).Visible=false;
				((EnhancedControls.CEnhancedCombo)htControls["_"+Other.FixRuntimeControlName("cbxtovar","main").ToLower(cul)]).SelectedIndex=(int)(((EnhancedControls.CEnhancedCombo)htControls["_"+Other.FixRuntimeControlName("cbxtovar","main").ToLower(cul)]).Items.Count-1);
				return "";
			}
			catch (Exception __ex)
			{
				ShowError(__ex,"__main_btnuloz_click");
				return "";
			}
		}
		// __main_saddtable
		private string __main_saddtable(string var__main_parent,string var__main_name,string var__main_left,string var__main_top,string var__main_width,string var__main_height)
		{
			string screenValue;
			try
			{
				string parentName=Other.FixRuntimeControlName(var__main_parent,"main").ToLower(cul);
				EnhancedControls.CEnhancedTable table=new EnhancedControls.CEnhancedTable(this,"_"+Other.FixRuntimeControlName(var__main_name,"main").ToLower(cul));
				table.Left=(int)(((screenValue=((string[])var__main_screen)[1])==null?0:double.Parse((screenValue=="")?"0":screenValue,cul))*((var__main_left=="")?0:double.Parse(var__main_left,cul)));table.Top=(int)(((screenValue=((string[])var__main_screen)[2])==null?0:double.Parse((screenValue=="")?"0":screenValue,cul))*((var__main_top=="")?0:double.Parse(var__main_top,cul)));table.Width=(int)(((screenValue=((string[])var__main_screen)[1])==null?0:double.Parse((screenValue=="")?"0":screenValue,cul))*((var__main_width=="")?0:double.Parse(var__main_width,cul)));table.Height=(int)(((screenValue=((string[])var__main_screen)[2])==null?0:double.Parse((screenValue=="")?"0":screenValue,cul))*((var__main_height=="")?0:double.Parse(var__main_height,cul)));((Control)htControls["_"+parentName]).Controls.Add(table);htControls.Remove(table.name);htControls.Add(table.name,table);table.AddEvents();return "";
			}
			catch (Exception __ex)
			{
				ShowError(__ex,"__main_saddtable");
				return "";
			}
		}
		// __main_zmena_jazyka
		private string __main_zmena_jazyka()
		{
			double lastDay;
			double counter;
			string dayIndex;
			try
			{
				__main_zmena_jazyka_menu();
				// Each block updates only panels already built, since their controls do not exist
				// otherwise.
				if (((bool[])var__main_panel_vytvoreny)[0])
				{
					((EnhancedControls.CEnhancedTextBox)htControls["_"+Other.FixRuntimeControlName("txbtovar","main").ToLower(cul)]).Text=((string[])var__main_txt_popis)[18]??"";
				}
				if (((bool[])var__main_panel_vytvoreny)[1])
				{
					((IText)htControls["__main_lblcasn"]).Text=((string[])var__main_txt_popis)[19]??"";
					((IText)htControls["__main_lbltelef"]).Text=((string[])var__main_txt_popis)[20]??"";
					((IText)htControls["__main_lbladres"]).Text=((string[])var__main_txt_popis)[21]??"";
					((IText)htControls["__main_lblnazov"]).Text=((string[])var__main_txt_popis)[22]??"";
					((IText)htControls["__main_lbltyp"]).Text=((string[])var__main_txt_popis)[23]??"";
				}
				if (((bool[])var__main_panel_vytvoreny)[2])
				{
					((IText)htControls["__main_btntyp"]).Text=((string[])var__main_txt_popis)[24]??"";
					((IText)htControls["__main_btnden"]).Text=((string[])var__main_txt_popis)[25]??"";
					((IText)htControls["__main_btnkedy"]).Text=((string[])var__main_txt_popis)[26]??"";
					((IText)htControls["__main_btnteraz"]).Text=((string[])var__main_txt_popis)[27]??"";
					((IText)htControls["__main_lblvyhlad"]).Text=((string[])var__main_txt_popis)[28]+":";
					((EnhancedControls.CEnhancedCombo)htControls["_"+Other.FixRuntimeControlName("cbxden","main").ToLower(cul)]).Items.Clear();
					// dayIndex is kept as a string alongside the numeric counter. Running 0 to 6
					// inclusive adds seven items, dni[0] to dni[6].
					dayIndex="0";
					lastDay=6;
					counter=double.Parse(dayIndex,cul);
					while(counter <= lastDay)
					{
						((EnhancedControls.CEnhancedCombo)htControls["_"+Other.FixRuntimeControlName("cbxden","main").ToLower(cul)]).Items.Add(((string[])var__main_dni)[(int)((dayIndex=="")?0:double.Parse(dayIndex,cul))]??"");
						double next=counter=counter+1;
						dayIndex=next.ToString(cul);
					}
				}
				if (((bool[])var__main_panel_vytvoreny)[3])
				{
					((IText)htControls["__main_lblkateg"]).Text=((string[])var__main_txt_popis)[29]??"";
				}
				if (((bool[])var__main_panel_vytvoreny)[4])
				{
					((IText)htControls["__main_lbljazyk"]).Text=((string[])var__main_txt_popis)[30]+":";
					((IText)htControls["__main_chxlava"]).Text=((string[])var__main_txt_popis)[52]??"";
					((IText)htControls["__main_chxgsm"]).Text=((string[])var__main_txt_popis)[53]??"";
					((IText)htControls["__main_btnexport"]).Text=((string[])var__main_txt_popis)[38]??"";
					((IText)htControls["__main_btnimport"]).Text=((string[])var__main_txt_popis)[41]??"";
					// Both file dialogs must already exist when panel 4 is built, or this line
					// throws. Each filter is entry 42 followed by "|*.csv".
					__main_diauloz.Filter=((string[])var__main_txt_popis)[42]+"|*.csv";
					__main_diaotvor.Filter=((string[])var__main_txt_popis)[42]+"|*.csv";
				}
				if (((bool[])var__main_panel_vytvoreny)[5])
				{
					((IText)htControls["__main_lbltovar"]).Text=((string[])var__main_txt_popis)[39]??"";
				}
				if (((bool[])var__main_panel_vytvoreny)[6])
				{
					((IText)htControls["__main_lblsmskontakt"]).Text=((string[])var__main_txt_popis)[47]??"";
					((IText)htControls["__main_chxkomplet"]).Text=((string[])var__main_txt_popis)[54]??"";
				}
				__main_nacitaj_kateg();
				return "";
			}
			catch (Exception __ex)
			{
				ShowError(__ex,"__main_zmena_jazyka");
				return "";
			}
		}
		// __main_dajindexj
		private string __main_dajindexj(string var__main_co)
		{
			string item;
			string index;
			double lastIndex;
			double counter;
			try
			{
				index="0";
				lastIndex=((EnhancedControls.CEnhancedCombo)htControls["_"+Other.FixRuntimeControlName("cbxjazyk","main").ToLower(cul)]).Items.Count-1;
				counter=double.Parse(index,cul);
				while(counter <= lastIndex)
				{
					item=((EnhancedControls.CEnhancedCombo)htControls["_"+Other.FixRuntimeControlName("cbxjazyk","main").ToLower(cul)]).Items[(int)((index=="")?0:double.Parse(index,cul))].ToString();
					if (RCompareEqual(Other.SubString(item,0,2),var__main_co))
					{
						return index;
					}
					double next=counter=counter+1;
					index=next.ToString(cul);
				}
				return "";
			}
			catch (Exception __ex)
			{
				ShowError(__ex,"__main_dajindexj");
				return "";
			}
		}
		// __main_cbxvalue
		private string __main_cbxvalue(string var__main_name)
		{
			try
			{
				return ((EnhancedControls.CEnhancedCombo)htControls["_"+Other.FixRuntimeControlName(var__main_name,"main").ToLower(cul)]).Items[(int)((EnhancedControls.CEnhancedCombo)htControls["_"+Other.FixRuntimeControlName(var__main_name,"main").ToLower(cul)]).SelectedIndex].ToString();
			}
			catch (Exception __ex)
			{
				ShowError(__ex,"__main_cbxvalue");
				return "";
			}
		}
		// __main_chxgsm_click
		private string __main_chxgsm_click()
		{
			try
			{
				var__main_gsmmodul=((EnhancedControls.CEnhancedCheckBox)htControls["_"+Other.FixRuntimeControlName("chxgsm","main").ToLower(cul)]).Checked.ToString(cul).ToLower(cul);
				return "";
			}
			catch (Exception __ex)
			{
				ShowError(__ex,"__main_chxgsm_click");
				return "";
			}
		}
		// __main_mabout_click
		private string __main_mabout_click()
		{
			string aboutText;
			try
			{
				aboutText="ZALRELIN Shops "+var__main_verzia+"\r\n"+((string[])var__main_txt_popis)[31]+"\r\n-------------------\r\n"+((string[])var__main_txt_popis)[43]+": Jan Novak\r\njnovak@mail.example\r\n"+((string[])var__main_txt_popis)[44]+": quietriver\r\n-------------------\r\nwww.shops.example";
				MessageBox.Show(aboutText+"\r\n-------------------\r\n"+((string[])var__main_txt_popis)[0]+" - "+((string[])var__main_txt_popis)[1],"ZALRELIN"+" Shops",MessageBoxButtons.OK,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
				return "";
			}
			catch (Exception __ex)
			{
				ShowError(__ex,"__main_mabout_click");
				return "";
			}
		}
		// __main_nastavpozadie
		private string __main_nastavpozadie()
		{
			string backColor;
			string controlName;
			string index;
			double lastIndex;
			double counter;
			bool handled;
			string controlType;
			try
			{
				backColor=__main_farbaokolia();
				var__main_controls=Other.GetControls("main","");
				index="0";
				// An empty control list gives -1 here, so the loop body never runs.
				lastIndex=((System.Array)var__main_controls).GetLength(0)-1;
				counter=double.Parse(index,cul);
				while(counter <= lastIndex)
				{
					handled=false;
					controlType=Other.ControlType("main",(controlName=((string[])var__main_controls)[(int)((index=="")?0:double.Parse(index,cul))])==null?"":controlName);
					// A non-empty type exits after one pass. An empty type is replaced by "0" and
					// checked once more, which matches none of the three kinds, so that control
					// keeps its colour.
					while (true)
					{
						if (controlType=="Label" || controlType=="CheckBox" || controlType=="Panel")
						{
							((Control)htControls["_"+Other.FixRuntimeControlName((controlName=((string[])var__main_controls)[(int)((index=="")?0:double.Parse(index,cul))])==null?"":controlName,"main").ToLower(cul)]).BackColor=Color.FromArgb((int)((backColor=="")?0:double.Parse(backColor,cul)));
							handled=true;
						}
						if (handled || controlType!="")
						{
							break;
						}
						controlType="0";
					}
					double next=counter=counter+1;
					index=next.ToString(cul);
				}
				return "";
			}
			catch (Exception __ex)
			{
				ShowError(__ex,"__main_nastavpozadie");
				return "";
			}
		}
	}
}
