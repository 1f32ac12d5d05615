/*
 * Holds public static fields that any code can read and write, with no locking; the path fields
 * and arrays stay null until some code assigns them.
 */
using System;

namespace Konfiguration
{
public static class Globals
{
    
  public static String programpath;
  public static String konfigoberflaeche;
  public static String inidatei;
  public static String inidatei_orig;
  public static String inipath;
  public static String ausdruckpfad;
  
  /// <summary>
  /// Elements are typed as object, so readers must cast them.
  /// </summary>
  public static object[] colors;
  public static object[] schriftgroessen;
  public static object[] stellen7;
  public static object[] stellen15;
  public static object[] stellen10;
  public static object[] stellen40;
  public static string strKonfigAuswahlIni = "";
  public static string strKonfigAuswahl = "";
  

}
}
