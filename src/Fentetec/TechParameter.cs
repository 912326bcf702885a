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
            // A null value stays null and is sent as a database NULL. Only exact DateTime and bool
            // types get special text.
            if (value?.GetType() == typeof(DateTime))
            {
                _value = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
                if (value?.GetType() == typeof(bool))
                    _value = ((bool)value) == true ? "1" : "0";
            else
                _value = value?.ToString();

        }

        public void writelogs(string log)
        {
            try
            {
                // The first entry creates conn.txt; later ones are added to its end.
                File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "/conn.txt", "\n" + log);
            }
            catch (Exception)
            {

            }
        }

    }
}
