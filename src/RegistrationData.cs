/*
 * Holds a company name, serial number and registration number as plain strings with no checks.
 * Each stays null until set, and the empty constructor does nothing else.
 */
namespace WindowsFormsApplication1
{
    public class RegistrationData
    {
        public RegistrationData()
        {

        }
        private string m_CompanyName;
        public string CompanyName
        {
            get
            {
                return m_CompanyName;
            }
            set
            {
                m_CompanyName = value;
            }
        }
        private string m_SerialNumber;
        public string SerialNumber
        {
            get
            {
                return m_SerialNumber;
            }
            set
            {
                m_SerialNumber = value;
            }
        }

        private string m_RegistrationNumber;
        public string RegistrationNumber
        {
            get
            {
                return m_RegistrationNumber;
            }
            set
            {
                m_RegistrationNumber = value;
            }
        }

    }
}
