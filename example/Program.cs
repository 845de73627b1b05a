/*
 * Runs library calls in order and prints each call's return value: load the library, read version
 * and axis count, power on and move axis 0, write and read back output 0.1, then fetch warnings
 * and log into 4096-byte buffers, print their translated text, and unload.
 */
using System;
using PellaRo;

// What a user of the library does first: connect, read the system, move an axis, set an output, read warnings and log.
Console.WriteLine($"LoadLib: {ProCon.SYTARIX_LoadLib()}");
Console.WriteLine($"GetVersion: {ProCon.SYTARIX_GetVersion(out int version)}, version 0x{version:x}");
Console.WriteLine($"GetSysConfig: {ProCon.SYTARIX_GetSysConfig(out SYTARIX_SysConfig config)}, {config.config_axis_num} axes");

Console.WriteLine($"PowerOn axis 0: {ProCon.SYTARIX_PowerOn(0)}");
var move = new SYTARIX_MoveAbsoluteConfig { position = 25.5, velocity = 100, acceleration = 1000, deceleration = 1000 };
Console.WriteLine($"MoveAbsolute axis 0: {ProCon.SYTARIX_MoveAbsolute(0, move)}");
Console.WriteLine($"ReadCommandPosition axis 0: {ProCon.SYTARIX_ReadCommandPosition(0, out double position)}, {position}");

Console.WriteLine($"WriteDigitalOutputBit 0.1: {ProCon.SYTARIX_WriteDigitalOutputBit(0, 1, 1)}");
// Reads back the same bit written just above.
Console.WriteLine($"ReadDigitalOutputBit 0.1: {ProCon.SYTARIX_ReadDigitalOutputBit(0, 1, out uint bit)}, {bit}");

var warns = new byte[4096];
Console.WriteLine($"GetSysWarn: {ProCon.SYTARIX_GetSysWarn(warns, (uint)warns.Length, out uint num)}, {num} warnings");
// Uses the count returned through num together with the filled buffer.
foreach (var warn in ProCon.TransWarns(num, warns))
{
    Console.WriteLine($"  {warn}");
}
var log = new byte[4096];
Console.WriteLine($"GetSysLog: {ProCon.SYTARIX_GetSysLog(log, (uint)log.Length)}");
Console.WriteLine(ProCon.TransLog(log));

Console.WriteLine($"UnloadLib: {ProCon.SYTARIX_UnloadLib()}");
