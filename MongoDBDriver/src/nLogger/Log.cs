using System;
using System.IO;

namespace nLogger
{
  /// <summary>
  /// Static log used by the MongoDB driver service and the OPC UA server: each line goes to the
  /// console and to Logs\&lt;process&gt;.log beside the program.
  /// </summary>
  public static class Log
  {
    private static readonly object _lock = new object();

    public static void Info(string message)
    {
      Write("INFO", message);
    }

    public static void Error(string message)
    {
      Write("ERROR", message);
    }

    public static void Error(string message, Exception ex)
    {
      Write("ERROR", message + " " + ex);
    }

    private static void Write(string level, string message)
    {
      string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + level + " " + message;
      lock (_lock)
      {
        Console.WriteLine(line);
        try
        {
          string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
          Directory.CreateDirectory(dir);
          File.AppendAllText(Path.Combine(dir, AppDomain.CurrentDomain.FriendlyName + ".log"), line + Environment.NewLine);
        }
        catch (Exception)
        {
        }
      }
    }
  }
}
