/*
 * Gives one shared tracker, created on the first read of Instance and returned on every later
 * read.
 */
using System.Collections.Generic;

public class TimeTracker {
    //单例
    private static TimeTracker _instance;
    private List<string> _eventList = new List<string>();

    public static TimeTracker Instance {
        get {
            if (_instance == null) {
                _instance = new TimeTracker();
            }

            return _instance;
        }
    }

    public void TraceEvent(string eventStr) {
      
    }

    public void DumpFile(string fileName) {
  
    }
}
