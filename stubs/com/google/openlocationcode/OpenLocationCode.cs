// Stand-in for com.google.openlocationcode.OpenLocationCode (Open Location Code library).
namespace com.google.openlocationcode
{
    // The published Open Location Code algorithm: a code is five base-20 latitude/longitude digit
    // pairs (the separator '+' after the eighth digit, '0' padding for short precisions), then up to
    // five grid digits, each splitting the cell into 5 rows by 4 columns.
    public sealed class OpenLocationCode : java.lang.Object
    {
        public const int CODE_PRECISION_NORMAL = 10;
        private const string CODE_ALPHABET = "23456789CFGHJMPQRVWX";
        private const char SEPARATOR = '+', PADDING_CHARACTER = '0';
        private const int SEPARATOR_POSITION = 8, MAX_DIGIT_COUNT = 15, PAIR_CODE_LENGTH = 10;
        private const int ENCODING_BASE = 20, GRID_COLUMNS = 4, GRID_ROWS = 5, LATITUDE_MAX = 90, LONGITUDE_MAX = 180;
        private const long PAIR_PRECISION = 8000;                        // 20^3: pair digits as integers
        private const long PAIR_FIRST_PLACE_VALUE = 160000;              // 20^4
        private const long LAT_INTEGER_MULTIPLIER = PAIR_PRECISION * 3125; // times 5^5 grid rows
        private const long LNG_INTEGER_MULTIPLIER = PAIR_PRECISION * 1024; // times 4^5 grid columns
        private const long GRID_LAT_FIRST_PLACE_VALUE = 625, GRID_LNG_FIRST_PLACE_VALUE = 256;

        /// <summary>
        /// No instance can be made here, while the library's class has public constructors taking a
        /// code or coordinates.
        /// </summary>
        private OpenLocationCode() { }

        public static string encode(double latitude, double longitude) => encode(latitude, longitude, CODE_PRECISION_NORMAL);

        public static string encode(double latitude, double longitude, int codeLength)
        {
            if (codeLength < 2 || (codeLength < PAIR_CODE_LENGTH && codeLength % 2 == 1))
                throw new java.lang.IllegalArgumentException("Illegal code length " + codeLength);
            codeLength = System.Math.Min(codeLength, MAX_DIGIT_COUNT);
            latitude = System.Math.Min(System.Math.Max(latitude, -LATITUDE_MAX), LATITUDE_MAX);
            longitude = ((longitude + LONGITUDE_MAX) % 360 + 360) % 360 - LONGITUDE_MAX;
            // Latitude 90 is moved just inside the last cell so that the code decodes.
            if (latitude == LATITUDE_MAX) latitude -= 0.9 * LatitudePrecision(codeLength);

            // Integer arithmetic from here on; the rounding to 1e-6 first absorbs floating point noise.
            long latVal = (long)System.Math.Floor(JavaRound((latitude + LATITUDE_MAX) * LAT_INTEGER_MULTIPLIER * 1e6) / 1e6);
            long lngVal = (long)System.Math.Floor(JavaRound((longitude + LONGITUDE_MAX) * LNG_INTEGER_MULTIPLIER * 1e6) / 1e6);
            latVal = System.Math.Min(System.Math.Max(latVal, 0), 2 * LATITUDE_MAX * LAT_INTEGER_MULTIPLIER - 1);
            lngVal = System.Math.Min(System.Math.Max(lngVal, 0), 2 * LONGITUDE_MAX * LNG_INTEGER_MULTIPLIER - 1);

            char[] code = new char[MAX_DIGIT_COUNT];
            if (codeLength > PAIR_CODE_LENGTH)
            {
                for (int i = MAX_DIGIT_COUNT - 1; i >= PAIR_CODE_LENGTH; i--)
                {
                    code[i] = CODE_ALPHABET[(int)(latVal % GRID_ROWS * GRID_COLUMNS + lngVal % GRID_COLUMNS)];
                    latVal /= GRID_ROWS;
                    lngVal /= GRID_COLUMNS;
                }
            }
            else
            {
                latVal /= LAT_INTEGER_MULTIPLIER / PAIR_PRECISION;
                lngVal /= LNG_INTEGER_MULTIPLIER / PAIR_PRECISION;
            }
            for (int i = PAIR_CODE_LENGTH - 1; i > 0; i -= 2)
            {
                code[i] = CODE_ALPHABET[(int)(lngVal % ENCODING_BASE)];
                code[i - 1] = CODE_ALPHABET[(int)(latVal % ENCODING_BASE)];
                latVal /= ENCODING_BASE;
                lngVal /= ENCODING_BASE;
            }

            var sb = new System.Text.StringBuilder();
            sb.Append(code, 0, System.Math.Min(codeLength, SEPARATOR_POSITION));
            sb.Append(PADDING_CHARACTER, System.Math.Max(0, SEPARATOR_POSITION - codeLength));
            sb.Append(SEPARATOR);
            if (codeLength > SEPARATOR_POSITION) sb.Append(code, SEPARATOR_POSITION, codeLength - SEPARATOR_POSITION);
            return sb.ToString();
        }

        public static CodeArea decode(string code)
        {
            if (!isFullCode(code))
                throw new java.lang.IllegalArgumentException("Passed Open Location Code is not a valid full code: " + code);
            string clean = code.Replace(SEPARATOR.ToString(), "").Replace(PADDING_CHARACTER.ToString(), "").ToUpperInvariant();

            long normalLat = -LATITUDE_MAX * PAIR_PRECISION, normalLng = -LONGITUDE_MAX * PAIR_PRECISION;
            long gridLat = 0, gridLng = 0;
            int digits = System.Math.Min(clean.Length, PAIR_CODE_LENGTH);
            long pv = PAIR_FIRST_PLACE_VALUE;
            for (int i = 0; i < digits; i += 2)
            {
                normalLat += CODE_ALPHABET.IndexOf(clean[i]) * pv;
                normalLng += CODE_ALPHABET.IndexOf(clean[i + 1]) * pv;
                if (i < digits - 2) pv /= ENCODING_BASE;
            }
            double latPrecision = (double)pv / PAIR_PRECISION, lngPrecision = (double)pv / PAIR_PRECISION;
            if (clean.Length > PAIR_CODE_LENGTH)
            {
                long rowpv = GRID_LAT_FIRST_PLACE_VALUE, colpv = GRID_LNG_FIRST_PLACE_VALUE;
                digits = System.Math.Min(clean.Length, MAX_DIGIT_COUNT);
                for (int i = PAIR_CODE_LENGTH; i < digits; i++)
                {
                    int digit = CODE_ALPHABET.IndexOf(clean[i]);
                    gridLat += digit / GRID_COLUMNS * rowpv;
                    gridLng += digit % GRID_COLUMNS * colpv;
                    if (i < digits - 1) { rowpv /= GRID_ROWS; colpv /= GRID_COLUMNS; }
                }
                latPrecision = (double)rowpv / LAT_INTEGER_MULTIPLIER;
                lngPrecision = (double)colpv / LNG_INTEGER_MULTIPLIER;
            }
            double lat = (double)normalLat / PAIR_PRECISION + (double)gridLat / LAT_INTEGER_MULTIPLIER;
            double lng = (double)normalLng / PAIR_PRECISION + (double)gridLng / LNG_INTEGER_MULTIPLIER;
            return new CodeArea(Round14(lat), Round14(lng), Round14(lat + latPrecision), Round14(lng + lngPrecision));
        }

        public static bool isValid(string code)
        {
            if (code == null || code.Length < 2) return false;
            int sep = code.IndexOf(SEPARATOR);
            if (sep < 0 || sep != code.LastIndexOf(SEPARATOR) || sep > SEPARATOR_POSITION || sep % 2 == 1) return false;
            int pad = code.IndexOf(PADDING_CHARACTER);
            if (pad >= 0)
            {
                // Only full-length prefixes may be padded: one even-length run, not at the start, ending at '+'.
                if (sep < SEPARATOR_POSITION || pad == 0) return false;
                int run = 0;
                while (pad + run < code.Length && code[pad + run] == PADDING_CHARACTER) run++;
                if (code.IndexOf(PADDING_CHARACTER, pad + run) >= 0 || run % 2 == 1 || run > SEPARATOR_POSITION - 2) return false;
                if (code[code.Length - 1] != SEPARATOR) return false;
            }
            if (code.Length - sep - 1 == 1) return false;
            foreach (char c in code)
                if (c != SEPARATOR && c != PADDING_CHARACTER && CODE_ALPHABET.IndexOf(char.ToUpperInvariant(c)) < 0) return false;
            return true;
        }

        public static bool isShortCode(string code) => isValid(code) && code.IndexOf(SEPARATOR) < SEPARATOR_POSITION;

        public static bool isFullCode(string code)
        {
            if (!isValid(code) || isShortCode(code)) return false;
            // The first digit pair must stay within 180 degrees of latitude and 360 of longitude.
            if (CODE_ALPHABET.IndexOf(char.ToUpperInvariant(code[0])) * ENCODING_BASE >= LATITUDE_MAX * 2) return false;
            return code.Length < 2 || CODE_ALPHABET.IndexOf(char.ToUpperInvariant(code[1])) * ENCODING_BASE < LONGITUDE_MAX * 2;
        }

        private static double LatitudePrecision(int codeLength) =>
            codeLength <= PAIR_CODE_LENGTH ? System.Math.Pow(ENCODING_BASE, codeLength / -2 + 2)
                : System.Math.Pow(ENCODING_BASE, -3) / System.Math.Pow(GRID_ROWS, codeLength - PAIR_CODE_LENGTH);

        private static double Round14(double v) => JavaRound(v * 1e14) / 1e14;
        private static double JavaRound(double v) => System.Math.Floor(v + 0.5);

        // The decoded cell, from its south-west to its north-east corner.
        public sealed class CodeArea : java.lang.Object
        {
            private readonly double southLatitude, westLongitude, northLatitude, eastLongitude;

            internal CodeArea(double southLatitude, double westLongitude, double northLatitude, double eastLongitude)
            {
                this.southLatitude = southLatitude; this.westLongitude = westLongitude;
                this.northLatitude = northLatitude; this.eastLongitude = eastLongitude;
            }

            public double getCenterLatitude() => System.Math.Min((southLatitude + northLatitude) / 2, LATITUDE_MAX);
            public double getCenterLongitude() => System.Math.Min((westLongitude + eastLongitude) / 2, LONGITUDE_MAX);
        }
    }
}
