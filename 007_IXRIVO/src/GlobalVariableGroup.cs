/*
 * Wraps the server's global variable operations under short names, forwarding names, values,
 * indexes and prefixes as given and returning the server's results. Nothing is validated or cached
 * here.
 */
using System;
using IXRIVO.Internal;

namespace IXRIVO
{
    class GlobalVariableGroup
    {
        private readonly ServerMethods MtServer;

        internal GlobalVariableGroup(ServerMethods mtServer)
        {
            MtServer = mtServer;
        }


        public bool Check(string name)
        {
            return MtServer.GlobalVariableCheck(name);
        }

        public bool Del(string name)
        {
            return MtServer.GlobalVariableDel(name);
        }

        public double Get(string name)
        {
            return MtServer.GlobalVariableGet(name);
        }

        public string Name(int index)
        {
            return MtServer.GlobalVariableName(index);
        }

        /// <summary>
        /// Set hands back the DateTime produced by the server; no time conversion happens on this
        /// side.
        /// </summary>
        public DateTime Set(string name, double value)
        {
            return MtServer.GlobalVariableSet(name, value);
        }

        /// <summary>
        /// value and check_value are passed in that order, and the comparison itself is done by the
        /// server.
        /// </summary>
        public bool SetOnCondition(string name, double value, double check_value)
        {
            return MtServer.GlobalVariableSetOnCondition(name, value, check_value);
        }

        public int DeleteAll(string prefix_name)
        {
            return MtServer.GlobalVariablesDeleteAll(prefix_name);
        }

        public int Total()
        {
            return MtServer.GlobalVariablesTotal();
        }
    }
}
