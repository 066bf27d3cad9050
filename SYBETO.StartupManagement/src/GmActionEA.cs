/*
 * Event arguments for GeneralManager.PerformAction, carrying which action to run and, for
 * RunApplication, the command-line arguments to analyze.
 */
using System;

namespace SYBETO.StartupManagement
{
    //##ModelId=4B272C7C0232
    public class GmActionEA : EventArgs
    {
        //##ModelId=4B272CFE00AC
        private GmActionKeys actionKey;

        //##ModelId=4B272D480250
        private string[] args;

        //##ModelId=4B2847F70116
        public GmActionEA(GmActionKeys actionKey)
        {
            // Leaves Args null; RunApplication reads Args.Length, so that action needs the other
            // constructor or Args set first.
            this.actionKey = actionKey;
        }

        //##ModelId=4B2847F80099
        public GmActionEA(GmActionKeys actionKey, string[] args)
        {
            this.actionKey = actionKey;
            // The array reference is stored as given, so later changes to the caller's array are
            // seen here.
            this.args = args;
        }

        //##ModelId=4B2847F80203
        public GmActionKeys ActionKey
        {
            //##ModelId=4B2847FA002E
            get
            {
                return actionKey;
            }
        }

        //##ModelId=4B2847FA0145
        public string[] Args
        {
            //##ModelId=4B2847FA02FF
            set
            {
                args = value;
            }
            //##ModelId=4B2847FA01EA
            get
            {
                return args;
            }
        }

        //##ModelId=4B272CFE00AB
        public enum GmActionKeys
        {
            //##ModelId=4B272CFE00AC
            NotDefined,

            //##ModelId=4B272CFE00B1
            PerformPreparatoryActions,

            //##ModelId=4B272F7C0023
            RunApplication
        }
    }
}
