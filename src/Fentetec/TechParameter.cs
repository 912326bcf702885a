using System;
using System.IO;

namespace Fentetec
{
    public class TechParameter
    {
        private String _parametername;
        private String _value;
        public String ParameterName
        {
            get { return _parametername; }
            set { _parametername = value; }
        }
        public String Value
        {
            get { return _value; }
            set { _value = value; }
        }
        public TechParameter(String Parameter, Object value)
        {
            _parametername = Parameter;
            // A null value throws here. Only exact DateTime and bool types get special text.
            if (value.GetType() == typeof(DateTime))
            {
                _value = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
                if (value.GetType() == typeof(bool))
                    _value = ((bool)value) == true ? "1" : "0";
            else
                _value = value.ToString();

        }

        public void writelogs(string log)
        {
            try
            {
                // If conn.txt does not exist, the read throws and the empty catch drops the entry,
                // so nothing is logged until the file exists.
                File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory + "/conn.txt", File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "/conn.txt") + "\n" + log);
            }
            catch (Exception ex)
            {

            }
        }

    }
}
