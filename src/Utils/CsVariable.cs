/*
 * Defines the name and type pair that declaration parsing produces, and the five lists
 * CompareVariables uses to report matches between two extractions. CsVariable keeps both strings
 * as given; an empty Type means there was no As clause. Its copy constructor lets a comparison
 * result hold objects separate from the extractor's lists. CompareVariables exposes its lists
 * directly and counts entries across all five.
 */
using System;
using System.Collections.Generic;

namespace nortaLix.Utils
{
    class CsVariable
    {
        public string Name { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// The default constructor gives empty strings rather than null, so the Equals calls on
        /// Name and Type do not meet null.
        /// </summary>
        public CsVariable()
        {
            Name = "";
            Type = "";
        }
        public CsVariable(string name, string type)
        {
            Name = name;
            Type = type;
        }
        /// <summary>
        /// Creates a new object with the same two strings; later changes to one object's properties
        /// do not reach the other.
        /// </summary>
        public CsVariable(CsVariable variable)
        {
            Name = variable.Name;
            Type = variable.Type;
        }
    }
    
    internal class CompareVariables
    {
        List<CsVariable> lstSameVariableOnGlobal;     
        List<CsVariable> lstSameVariablesOnProc;     
        List<CsVariable> lstSameVariablesOnTop;
        List<CsVariable> lstSameVariablesOnBottom;      
        List<CsVariable> lstOnlySameNamedVariables;     
        
        /// <summary>
        /// These getters return the live lists, so anything added through them becomes part of this
        /// result.
        /// </summary>
        public List<CsVariable> SameVariablesOnGlobal {
            get
            {
                return lstSameVariableOnGlobal;
            }
        }
        
        public List<CsVariable> SameVariablesOnProc
        {
            get
            {
                return lstSameVariablesOnProc;
            }
        }

        public List<CsVariable> SameVariablesOnTop
        {
            get
            {
                return lstSameVariablesOnTop;
            }
        }

        public List<CsVariable> SameVariablesOnBottom
        {
            get
            {
                return lstSameVariablesOnBottom;
            }
        }

        public List<CsVariable> OnlySameNamedVariables
        {
            get
            {
                return lstOnlySameNamedVariables;
            }
        }

        /// <summary>
        /// Sums all five lists; a name recorded for several matches is counted once per entry.
        /// </summary>
        public int CountOfSameVariables
        {
            get
            {
                return lstSameVariableOnGlobal.Count + lstSameVariablesOnProc.Count + lstSameVariablesOnTop.Count + lstSameVariablesOnBottom.Count + lstOnlySameNamedVariables.Count;
            }
        }

        /// <summary>
        /// All lists start empty so that the Add methods and CountOfSameVariables never see null.
        /// </summary>
        public CompareVariables()
        {
            lstSameVariableOnGlobal = new List<CsVariable>();
            lstSameVariablesOnProc = new List<CsVariable>();
            lstSameVariablesOnTop = new List<CsVariable>();
            lstSameVariablesOnBottom = new List<CsVariable>();
            lstOnlySameNamedVariables = new List<CsVariable>();
        }

        public void AddSameVariableOnGlobal(CsVariable variable)
        {
            lstSameVariableOnGlobal.Add(variable);
        }

        public void AddSameVariableOnProc(CsVariable variable)
        {
            lstSameVariablesOnProc.Add(variable);
        }

        public void AddSameVariableOnTop(CsVariable variable)
        {
            lstSameVariablesOnTop.Add(variable);
        }

        public void AddSameVariableOnBottom(CsVariable variable)
        {
            lstSameVariablesOnBottom.Add(variable);
        }

        public void AddOnlySameNamedVariable(CsVariable variable)
        {
            lstOnlySameNamedVariables.Add(variable);
        }
    }
}
