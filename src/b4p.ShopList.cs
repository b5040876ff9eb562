using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Dbasic;
using Microsoft.WindowsCE.Forms;
using Phone;
using Dbasic.EnhancedControls;

namespace Dbasic
{
	public partial class b4p
   {
/// <summary>
/// Creates a button at run time under the named parent, scaling left and width by
/// var__main_screen[1] and top and height by var__main_screen[2]. A null or empty scale, or an
/// empty coordinate, counts as 0. For example, scale "1.5" with left "7" gives 10.5, which the int
/// cast cuts to 10. Any exception goes to ShowError, and the method returns "".
/// </summary>
private string __main_saddbutton(string var__main_parent,string var__main_name,string var__main_left,string var__main_top,string var__main_width,string var__main_height,string var__main_text)
{ string scaleLeft="";string scaleTop="";string scaleWidth="";string scaleHeight="";try
 { string parent=Other.FixRuntimeControlName(var__main_parent,"main").ToLower(cul);
 CEnhancedButton __button=new CEnhancedButton(this);
 __button.name="_"+Other.FixRuntimeControlName(var__main_name,"main").ToLower(cul);
 __button.Left= (int) (((scaleLeft=((string[])var__main_screen)[1])==null?0:double.Parse(scaleLeft==""?"0":scaleLeft,cul)) * (var__main_left=="" ? 0:double.Parse(var__main_left,cul))) ; 
 __button.Top= (int) (((scaleTop=((string[])var__main_screen)[2])==null?0:double.Parse(scaleTop==""?"0":scaleTop,cul)) * (var__main_top=="" ? 0:double.Parse(var__main_top,cul))) ; 
 __button.Width= (int) (((scaleWidth=((string[])var__main_screen)[1])==null?0:double.Parse(scaleWidth==""?"0":scaleWidth,cul)) * (var__main_width=="" ? 0:double.Parse(var__main_width,cul))) ; 
 __button.Height= (int) (((scaleHeight=((string[])var__main_screen)[2])==null?0:double.Parse(scaleHeight==""?"0":scaleHeight,cul)) * (var__main_height=="" ? 0:double.Parse(var__main_height,cul))) ; 
 __button.Text=var__main_text;
 __button.BackColor=Color.FromArgb(-2830136);
 __button.ForeColor=Color.Black;
 ((Control)htControls["_"+parent]).Controls.Add(__button);
    // Any earlier htControls entry under the same lowercased name is removed first, so the new
    // button replaces it in the lookup. AddEvents runs only after the button is both parented and
    // registered.
    htControls.Remove(__button.name);htControls.Add(__button.name,__button);__button.AddEvents();
 return "";}
catch(Exception ex){ShowError(ex,"__main_saddbutton");return "";}finally{}}
/// <summary>
/// Setting Enabled on the Windows CE input panel shows the soft keyboard.
/// </summary>
private string __main_ukazsip()
{ try
 { inputPanel.Enabled=true;
 return "";}
catch(Exception ex){ShowError(ex,"__main_ukazsip");return "";}finally{}}
/// <summary>
/// Rebuilds tblhlavna from tblzoznam. Each row is copied by its Nazov with "true" when the current
/// time of day falls inside either of that row's two intervals for today, and "false" otherwise.
/// </summary>
private string __main_hlavnyzoznam()
{ string casOd1="";string casDo1="";string casOd2="";string casDo2="";string i="";try
 { string lastCas=System.DateTime.Now.Ticks.ToString(cul);
 // cas_den offsets the tblzoznam column read below, so the weekday picks which time column
 // applies.
 string cas_den=__main_dentyzdna(lastCas);
 // Round-trips the current moment through timeFormat so it keeps only what that format holds. The
 // interval bounds below are parsed the same way, so the comparisons match.
 lastCas=Other.DateTimeParse(new DateTime((long)(lastCas==""?0:double.Parse(lastCas,cul))).ToString(timeFormat,cul),timeFormat).ToString(cul);
 ((CEnhancedTable)htControls[(object)("_"+Other.FixRuntimeControlName("tblhlavna","main").ToLower(cul))]).dataTable.Clear();
        ((CEnhancedTable)htControls[(object)("_"+Other.FixRuntimeControlName("tblhlavna","main").ToLower(cul))]).dataTable.AcceptChanges();
 // i is 0-based. With an empty view i_max is -1 and the loop body never runs, leaving tblhlavna
 // empty.
 i="0";
 {double i_max=((CEnhancedTable)htControls[(object)("_"+Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul))]).dataTable.DefaultView.Count-1;double i_=double.Parse(i,cul);while (i_<=i_max){__main_dekodujcasy((string)((CEnhancedTable)htControls[(object)("_"+Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul))]).GetCell(((CEnhancedTable)htControls[(object)("_"+Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul))]).TableStyles[0].GridColumnStyles[(int)((2) + (cas_den==""?0:double.Parse(cas_den,cul)))].MappingName,(int)(i==""?0:double.Parse(i,cul)),true));//tblzoznam.cells((2+cas_den),i)
 // Because && binds tighter than ||, this tests (casy[0] <= now <= casy[1]) or (casy[2] <= now <=
 // casy[3]), with both ends inclusive. Null entries are parsed as "".
 if ((Other.DateTimeParse((string)((casDo1=((string[])var__main_casy)[1])==null?"":casDo1),timeFormat)>=(lastCas==""?0:double.Parse(lastCas,cul))) && (Other.DateTimeParse((string)((casOd1=((string[])var__main_casy)[0])==null?"":casOd1),timeFormat)<=(lastCas==""?0:double.Parse(lastCas,cul)))||(Other.DateTimeParse((string)((casDo2=((string[])var__main_casy)[3])==null?"":casDo2),timeFormat)>=(lastCas==""?0:double.Parse(lastCas,cul)))&&(Other.DateTimeParse((string)((casOd2=((string[])var__main_casy)[2])==null?"":casOd2),timeFormat)<=(lastCas==""?0:double.Parse(lastCas,cul))))
 { 
 ((CEnhancedTable)htControls[(object)("_"+Other.FixRuntimeControlName("tblhlavna","main").ToLower(cul))]).AddRow(new object[]{(string)((CEnhancedTable)htControls[(object)("_"+Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul))]).GetCell("Nazov",(int)(i==""?0:double.Parse(i,cul)),true),"true"});
 }
 else
 { 
 ((CEnhancedTable)htControls[(object)("_"+Other.FixRuntimeControlName("tblhlavna","main").ToLower(cul))]).AddRow(new object[]{(string)((CEnhancedTable)htControls[(object)("_"+Other.FixRuntimeControlName("tblzoznam","main").ToLower(cul))]).GetCell("Nazov",(int)(i==""?0:double.Parse(i,cul)),true),"false"});
 }
                i_=i_+1;i=i_.ToString(cul);}}
 // Runs after every row is added, then resets var__main_zaciatok to "0".
 __main_posunporadie("0");
 var__main_zaciatok="0";
 return "";}
catch(Exception ex){ShowError(ex,"__main_hlavnyzoznam");return "";}finally{}}
/// <summary>
/// Checks the first line of the file in b4pdir for enough ';' separators. If the last search fails,
/// every line gets ';' and today's date appended, after the original is backed up to a .bak copy.
/// </summary>
private string __main_over_spravnost(string var__main_subor1)
{ string newFile="";string line="";string pos="";string firstLine="";string readLine="";string bakFile="";string nextLine="";string counter="";try
 { htStreams.Add("_main_c1",new CStreamReader(Path.Combine(b4pdir,var__main_subor1),Encoding.UTF8));string read=((StreamReader)htStreams["_main_c1"]).ReadLine();firstLine=read;line=((read)==null?"@eof@":firstLine);//line
 // The reader is closed here because the file is reopened from its start if it needs rewriting.
 if (htStreams.Contains("_main_c1")){((IStream)htStreams["_main_c1"]).Close();htStreams.Remove("_main_c1");GC.Collect();}//endif
 pos="0";
 counter="0";
 double maxCount=10;
 {double i_=0;i_ =double.Parse(counter,cul);while (i_<=maxCount){pos=line.IndexOf(";",(int)((pos==""?0:double.Parse(pos,cul)) + (1))).ToString(cul);{double _i=i_;i_ = _i+=1;counter=i_.ToString(cul);}}}//->
 if ((pos==""?0:double.Parse(pos,cul))<0)
 { bakFile=var__main_subor1 + ".bak";
 // The backup overwrites any earlier .bak of the same file.
 System.IO.File.Copy(Path.Combine(b4pdir,var__main_subor1),Path.Combine(b4pdir,bakFile),true);
 newFile=var__main_subor1 + ".new";
 htStreams.Add("_main_c1",new CStreamReader(Path.Combine(b4pdir,var__main_subor1),Encoding.UTF8));
 htStreams.Add("_main_c2",new CStreamWriter(Path.Combine(b4pdir,newFile),false,Encoding.UTF8));
 read=((StreamReader)htStreams["_main_c1"]).ReadLine();readLine=read;line=((read)==null?"@eof@":readLine);//line
 // "dd.mm.yyyy" becomes "dd.MM.yyyy", so the m stands for month. This also changes the shared
 // dateFormat field.
 dateFormat="dd.mm.yyyy".ToLower(cul).Replace("m","M");
 while(!(LCompareEqual(line,"@eof@"))){((StreamWriter)htStreams["_main_c2"]).WriteLine(line + ";" + new DateTime((long)System.DateTime.Now.Ticks).ToString(dateFormat,cul));
 // A null from ReadLine marks the end and is turned into the "@eof@" sentinel that stops the loop.
 if ((nextLine=((StreamReader)htStreams["_main_c1"]).ReadLine()) != null) {line=nextLine;} else { line="@eof@"; }}
 // Both streams are closed before the copy, so the .new file is complete and the original is no
 // longer open.
 if (htStreams.Contains("_main_c2")){((IStream)htStreams["_main_c2"]).Close();htStreams.Remove("_main_c2");GC.Collect();}//endif
 if (htStreams.Contains("_main_c1")){((IStream)htStreams["_main_c1"]).Close();htStreams.Remove("_main_c1");GC.Collect();}//endif
 // The original is overwritten with the .new file, and the temporary .new file is then deleted.
 System.IO.File.Copy(Path.Combine(b4pdir,newFile),Path.Combine(b4pdir,var__main_subor1),true);
 System.IO.File.Delete(Path.Combine(b4pdir,newFile));}
 return "";}
catch(Exception ex){
 // On failure, whichever streams are still registered are closed and removed, so a later call can
 // register "_main_c1" and "_main_c2" again.
 if (htStreams.Contains("_main_c2")){((IStream)htStreams["_main_c2"]).Close();htStreams.Remove("_main_c2");GC.Collect();}//endif
 if (htStreams.Contains("_main_c1")){((IStream)htStreams["_main_c1"]).Close();htStreams.Remove("_main_c1");GC.Collect();}//endif
 ShowError(ex,"__main_over_spravnost");return "";}finally{}}
/// <summary>
/// Toggles criterion 3 between "0" and "1" through __main_zmenstav. A null value is read as "", so
/// it is set to "0".
/// </summary>
private string __main_btntyp_click()
{ string stav="";try
 { if (LCompareEqual((stav=((string[,])var__main_kriteria)[3,1])==null?"":stav,"0"))
 { __main_zmenstav("3","1");
 }
 else
 { __main_zmenstav("3","0");
 }//endif
 return "";}
catch(Exception ex){ShowError(ex,"__main_btntyp_click");return "";}finally{}}
/// <summary>
/// Only the selected value is used; the index is ignored.
/// </summary>
private string __main_lbxkateg_selectionchanged(string var__main_index,string var__main_value)
{ try
 { __main_rozlozkateg(var__main_value);
 return "";}
catch(Exception ex){ShowError(ex,"__main_lbxkateg_selectionchanged");return "";}finally{}}
/// <summary>
/// Encodes "HH:MM" as a letter for the hour (hour+65) and a digit for the minute. Minutes 15, 30,
/// 45 and 59 give 1, 2, 3 and 4, and any other minute gives 0. For example, "08:30" gives 'I'
/// (8+65=73) followed by "2", so "I2". The text "--" gives "Z0Z0".
/// </summary>
private string __main_kodujcas(string var__main_txxt)
{ string kod="";try
 { if (!LCompareEqual(var__main_txxt,"--"))
 { string minuty=Other.SubString(var__main_txxt,3,2);
 if (minuty=="15") { kod="1"; }
   else if (minuty=="30") { kod="2"; }
   else if (minuty=="45") { kod="3"; }
   else if (minuty=="59") { kod="4"; }
 else { kod="0"; }
 kod=((char)(((double.Parse(Other.SubString(var__main_txxt,0,2),cul))+65))).ToString(cul) + kod;
 return kod;
 }//endif
 return "Z0Z0";}
catch(Exception ex){ShowError(ex,"__main_kodujcas");return "";}finally{}}
/// <summary>
/// Menu captions come from entries 2 through 10 of var__main_txt_popis; a null entry leaves the
/// caption empty.
/// </summary>
private string __main_zmena_jazyka_menu()
{ string popis="";try
 { __main_msearch.Text=(popis=((string[])var__main_txt_popis)[2])==null?"":popis;
 __main_mupravit.Text=(popis=((string[])var__main_txt_popis)[3])==null?"":popis;
 __main_mnew.Text=(popis=((string[])var__main_txt_popis)[4])==null?"":popis;
 __main_mzmenit.Text=(popis=((string[])var__main_txt_popis)[5])==null?"":popis;
 __main_mdelete.Text=(popis=((string[])var__main_txt_popis)[6])==null?"":popis;
 __main_mkateg.Text=(popis=((string[])var__main_txt_popis)[7])==null?"":popis;
 __main_msetup.Text=(popis=((string[])var__main_txt_popis)[8])==null?"":popis;
 __main_mabout.Text=(popis=((string[])var__main_txt_popis)[9])==null?"":popis;
 __main_mkoniec.Text=(popis=((string[])var__main_txt_popis)[10])==null?"":popis;
 return "";}
catch(Exception ex){ShowError(ex,"__main_zmena_jazyka_menu");return "";}finally{}}
/// <summary>
/// Takes the first two characters of the cbxjazyk value as the language code, saves it and loads
/// cestal + code + "_main.lng". Only then do the relabelling and the category and type refills run.
/// </summary>
private string __main_btnnastav_click()
{ try
 { var__main_jazyk_programu=Other.SubString(__main_cbxvalue("cbxjazyk"),0,2);
 __main_uloz_jazyk();
 __main_nacitaj_jazyk(var__main_cestal + var__main_jazyk_programu + "_main.lng");
 __main_zmena_jazyka();
 __main_zmena_jazyka_menu();
 __main_nacitaj_kateg();
 __main_napln_kateg();
 __main_napln_typ();
 __main_spat_na_hlavnu();
 ((CEnhancedTextBox)htControls["_"+Other.FixRuntimeControlName("txbtovar","main").ToLower(cul)]).Visible=false;//sipka
 ((CEnhancedCombo)htControls["_"+Other.FixRuntimeControlName("cbxtovar","main").ToLower(cul)]).SelectedIndex=(int)(((CEnhancedCombo)htControls["_"+Other.FixRuntimeControlName("cbxtovar","main").ToLower(cul)]).Items.Count-1);
 return "";}
catch(Exception ex){ShowError(ex,"__main_btnnastav_click");return "";}finally{}}
/// <summary>
/// Builds a white list box with the same scaling and registration steps as __main_saddbutton.
/// </summary>
private string __main_saddlistbox(string var__main_parent,string var__main_name,string var__main_left,string var__main_top,string var__main_width,string var__main_height)
{ string scaleWidth="";string scaleTop="";string scaleHeight="";string scaleLeft="";try
 { string parent=Other.FixRuntimeControlName(var__main_parent,"main").ToLower(cul);
 CEnhancedListBox __listbox=new CEnhancedListBox(this);
 __listbox.name="_"+Other.FixRuntimeControlName(var__main_name,"main").ToLower(cul);
 __listbox.Left= (int) (((scaleLeft=((string[])var__main_screen)[1])==null?0:double.Parse(scaleLeft==""?"0":scaleLeft,cul)) * (var__main_left=="" ? 0:double.Parse(var__main_left,cul))) ; 
 __listbox.Top= (int) (((scaleTop=((string[])var__main_screen)[2])==null?0:double.Parse(scaleTop==""?"0":scaleTop,cul)) * (var__main_top=="" ? 0:double.Parse(var__main_top,cul))) ; 
 __listbox.Width= (int) (((scaleWidth=((string[])var__main_screen)[1])==null?0:double.Parse(scaleWidth==""?"0":scaleWidth,cul)) * (var__main_width=="" ? 0:double.Parse(var__main_width,cul))) ; 
 __listbox.Height= (int) (((scaleHeight=((string[])var__main_screen)[2])==null?0:double.Parse(scaleHeight==""?"0":scaleHeight,cul)) * (var__main_height=="" ? 0:double.Parse(var__main_height,cul))) ; 
 __listbox.BackColor=Color.White;
 __listbox.ForeColor=Color.Black;
 ((Control)htControls["_"+parent]).Controls.Add(__listbox);
    htControls.Remove(__listbox.name);htControls.Add(__listbox.name,__listbox);__listbox.AddEvents();
 return "";}
catch(Exception ex){ShowError(ex,"__main_saddlistbox");return "";}finally{}}
/// <summary>
/// Returns to the main view without saving anything. It then applies the same txbtovar and cbxtovar
/// reset as the settings handler.
/// </summary>
private string __main_btnzrus_click()
{ try
 { __main_spat_na_hlavnu();
 ((CEnhancedTextBox)htControls["_"+Other.FixRuntimeControlName("txbtovar","main").ToLower(cul)]).Visible=false;//sipka
 ((CEnhancedCombo)htControls["_"+Other.FixRuntimeControlName("cbxtovar","main").ToLower(cul)]).SelectedIndex=(int)(((CEnhancedCombo)htControls["_"+Other.FixRuntimeControlName("cbxtovar","main").ToLower(cul)]).Items.Count-1);
 return "";}
catch(Exception ex){ShowError(ex,"__main_btnzrus_click");return "";}finally{}}
}
}
