/*
 * CreateProformaFile takes a client number and a data path; every call throws an Exception.
 */
using System;

namespace Intuit.Applications.PTI.Engine
{
    class ProformaCreator
    {
        internal string CreateProformaFile(string clientNumber, string dataPath)
        {
            throw new Exception("evaluate and fix me");

        }
    }
}
