/*
 * Contracts shared by the operation settings classes and the runners that turn them into output
 * files.
 */
using System.Collections.Generic;

namespace WelreNex.Cert.Sender
{
    internal interface IApplicationConfiguration
    {
        string OutputFileName { get; set; }
        string Operation { get; set; }

        bool ShowErrors { get; set; }
    }

    internal interface IApplicationRunner
    {
        IEnumerable<OutputFileInfo> Run();
    }
}
