/*
 * Holds the shared data sheets; the static constructor builds and initializes all four on first
 * use of any Data member.
 */
using UnityEngine;

public class Data {

public static DataTypes.SheetTasks tasks;
public static DataTypes.SheetDialog dialog;
public static DataTypes.SheetBank bank;
public static DataTypes.SheetLang lang;

static Data() {
    tasks = new DataTypes.SheetTasks();
    dialog = new DataTypes.SheetDialog();
    bank = new DataTypes.SheetBank();
    
    lang = new DataTypes.SheetLang();

    tasks.Init();
    dialog.Init();
    bank.Init();
    lang.Init();
}

}   
