// Replacement for Microsoft.VisualBasic.FileIO.TextFieldParser (Microsoft.VisualBasic.dll), which Debian's Mono lacks.
// Only the members that Report's fMain_Worker calls; the parsing is handed on to CsvHelper.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using CsvHelper;
using CsvHelper.Configuration;

namespace Microsoft.VisualBasic.FileIO
{
    public enum FieldType
    {
        Delimited
    }

    public class TextFieldParser : IDisposable
    {
        private readonly TextReader _reader;
        private CsvParser _parser;
        private string[] _delimiters = { "," };
        private bool _peeked;
        private bool _hasRecord;

        public TextFieldParser(string path, Encoding encoding)
        {
            _reader = new StreamReader(path, encoding, true);
        }

        public FieldType TextFieldType { get; set; } = FieldType.Delimited;
        public bool HasFieldsEnclosedInQuotes { get; set; } = true;
        public bool TrimWhiteSpace { get; set; } = true;

        public void SetDelimiters(params string[] delimiters)
        {
            _delimiters = delimiters;
        }

        public bool EndOfData
        {
            get
            {
                if (!_peeked)
                {
                    if (_parser == null)
                    {
                        var config = new CsvConfiguration(CultureInfo.InvariantCulture)
                        {
                            Delimiter = _delimiters[0],
                            HasHeaderRecord = false,
                            IgnoreBlankLines = true,
                            Mode = HasFieldsEnclosedInQuotes ? CsvMode.RFC4180 : CsvMode.NoEscape,
                            TrimOptions = TrimWhiteSpace ? TrimOptions.Trim : TrimOptions.None,
                            BadDataFound = null,
                        };
                        _parser = new CsvParser(_reader, config);
                    }
                    _hasRecord = _parser.Read();
                    _peeked = true;
                }
                return !_hasRecord;
            }
        }

        public string[] ReadFields()
        {
            if (EndOfData)
            {
                return null;
            }
            _peeked = false;
            return _parser.Record;
        }

        public void Dispose()
        {
            _parser?.Dispose();
            _reader.Dispose();
        }
    }
}
