using System.Collections.Generic;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// The statement header is the one PaymentData holds; only the lines are statement lines.
    /// </summary>
    public class StatementData : PaymentData
    {
        private List<StatementLines> m_Lines = new List<StatementLines>();
        public new List<StatementLines> Lines
        {
            get
            {
                return m_Lines;
            }
            set
            {
                m_Lines = value;
            }
        }
    }
}
