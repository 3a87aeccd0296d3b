using System;
using System.Reflection;
using System.Runtime.InteropServices;

// Allgemeine Informationen ьber eine Assembly werden с┬ber die folgenden 
// Attribute gesteuert. шndern Sie diese Attributwerte, um die Informationen zu вndern,
// die mit einer Assembly verknьpft sind.
[assembly: AssemblyTitle("Torvonix.Connect.IoT.Driver.Oib.Sdk63")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("Torvonix.Connect.IoT.Driver.Oib.Sdk63")]
[assembly: AssemblyCopyright("Copyright c  2012")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// Durch Festlegen von ComVisible auf FALSE werden die Typen in dieser Assembly
// fьr COM-Komponenten unsichtbar. Wenn Sie auf einen Typ in dieser Assembly von
// COM aus zugreifen mьssen, legen Sie das ComVisible-Attribut dieses Typs auf TRUE fest.
[assembly: ComVisible(false)]

// Die folgende GUID dient als ID der Typbibliothek, wenn dieses Projekt fьr COM verfьgbar gemacht wird
[assembly: Guid("88d77b0b-7a1f-464b-ac81-20e556689a85")]

// Versionsinformationen fьr eine Assembly bestehen aus den folgenden vier Werten:
//
//      Hauptversion
//      Nebenversion 
//      Buildnummer
//      Revision
//
[assembly: AssemblyVersion("6.3.0.0")]
[assembly: AssemblyFileVersion("6.3.0.0")]
