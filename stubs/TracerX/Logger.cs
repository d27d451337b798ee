// Stand-in for the TracerX-Logger package, which NuGet does not serve here: it holds only the one
// member this project calls, GetLogger, and keeps one logger per name. It writes no log.
using System.Collections.Generic;

namespace TracerX
{
    public class Logger
    {
        private static readonly Dictionary<string, Logger> loggers = new Dictionary<string, Logger>();

        public static Logger GetLogger(string name)
        {
            lock (loggers)
            {
                Logger logger;
                if (!loggers.TryGetValue(name, out logger))
                    loggers[name] = logger = new Logger();
                return logger;
            }
        }
    }
}
