/*
 * Stores the result geometry type and axis direction that the string-parsing command handlers
 * assign, and raises a change notification only when a setter receives a different value.
 */
using System.ComponentModel;
using System.Windows.Input;
using System;

namespace ZENVEVEL.ViewModels
{
    partial class ResultGeometryViewModel
    {
        private GeometryType m_ResultGeometryType;

        /// <summary>
        /// Raises PropertyChanged when the value changes.
        /// </summary>
        public GeometryType ResultGeometryType
        {
            get
            {
                return m_ResultGeometryType;
            }
            set
            {
                // Setting the current value again returns without notifying, so a repeated command
                // leaves bindings untouched.
                if (m_ResultGeometryType != value)
                {
                    m_ResultGeometryType = value;
                    // The field is already updated, so handlers read the new value; this name is
                    // not in the escalation list, so no grid-row refresh follows.
                    RaisePropertyChanged("ResultGeometryType");
                }
            }
        }

        private AxisDirection m_ResultAxisDirection;

        /// <summary>
        /// Raises PropertyChanged when the value changes.
        /// </summary>
        public AxisDirection ResultAxisDirection
        {
            get
            {
                return m_ResultAxisDirection;
            }
            set
            {
                if (m_ResultAxisDirection != value)
                {
                    m_ResultAxisDirection = value;
                    RaisePropertyChanged("ResultAxisDirection");
                }
            }
        }
    }
}
