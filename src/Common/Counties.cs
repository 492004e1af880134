/*
 * Holds a fixed table of Florida counties, each with a two-digit number kept as text, a name and a
 * one-letter State Plane zone, and looks a county up by its number. The create-file dialog lists
 * this table by Name and turns the chosen county's zone into a coordinate system name.
 */
using System.Linq;

namespace PELTELIN.CADD.Common
{
    /// <summary>
    /// A Florida county: its two-digit county number, its name and its State Plane zone.
    /// </summary>
    public class County
    {
        /// <summary>
        /// Stores the three values as given, with no checks, so the zone letter alone decides what
        /// CoordinateSystem returns.
        /// </summary>
        public County(string number, string name, string zone)
        {
            Number = number;
            Name = name;
            Zone = zone;
        }

        /// <summary>
        /// Kept as a string so the leading zero survives: "01" stays "01", and lookups must pass
        /// the same two-digit text.
        /// </summary>
        public string Number { get; }
        /// <summary>
        /// The create-file dialog displays counties by this property and finds its starting county
        /// with FindStringExact on it, so that caller passes a county name, not a number.
        /// </summary>
        public string Name { get; }
        /// <summary>N (North), E (East) or W (West).</summary>
        public string Zone { get; }
        /// <summary>The coordinate system of the zone: FL83-NF, FL83-EF or FL83-WF.</summary>
        public string CoordinateSystem { get { return "FL83-" + Zone + "F"; } }
    }

    /// <summary>
    /// Florida's 67 counties.
    /// </summary>
    public static class Counties
    {
        /// <summary>
        /// Listed in ascending number order, which is also the order the dialog's county list
        /// shows. The numbers are not contiguous (18 is followed by 26), so a position in this
        /// array is not the county number minus one.
        /// </summary>
        public static readonly County[] All =
        {
            new County("01", "Charlotte", "W"),
            new County("02", "Citrus", "W"),
            new County("03", "Collier", "E"),
            new County("04", "DeSoto", "W"),
            new County("05", "Glades", "E"),
            new County("06", "Hardee", "W"),
            new County("07", "Hendry", "E"),
            new County("08", "Hernando", "W"),
            new County("09", "Highlands", "E"),
            new County("10", "Hillsborough", "W"),
            new County("11", "Lake", "E"),
            new County("12", "Lee", "W"),
            new County("13", "Manatee", "W"),
            new County("14", "Pasco", "W"),
            new County("15", "Pinellas", "W"),
            new County("16", "Polk", "W"),
            new County("17", "Sarasota", "W"),
            new County("18", "Sumter", "W"),
            new County("26", "Alachua", "N"),
            new County("27", "Baker", "N"),
            new County("28", "Bradford", "N"),
            new County("29", "Columbia", "N"),
            new County("30", "Dixie", "N"),
            new County("31", "Gilchrist", "N"),
            new County("32", "Hamilton", "N"),
            new County("33", "Lafayette", "N"),
            new County("34", "Levy", "W"),
            new County("35", "Madison", "N"),
            new County("36", "Marion", "E"),
            new County("37", "Suwannee", "N"),
            new County("38", "Taylor", "N"),
            new County("39", "Union", "N"),
            new County("46", "Bay", "N"),
            new County("47", "Calhoun", "N"),
            new County("48", "Escambia", "N"),
            new County("49", "Franklin", "N"),
            new County("50", "Gadsden", "N"),
            new County("51", "Gulf", "N"),
            new County("52", "Holmes", "N"),
            new County("53", "Jackson", "N"),
            new County("54", "Jefferson", "N"),
            new County("55", "Leon", "N"),
            new County("56", "Liberty", "N"),
            new County("57", "Okaloosa", "N"),
            new County("58", "Santa Rosa", "N"),
            new County("59", "Wakulla", "N"),
            new County("60", "Walton", "N"),
            new County("61", "Washington", "N"),
            new County("70", "Brevard", "E"),
            new County("71", "Clay", "E"),
            new County("72", "Duval", "E"),
            new County("73", "Flagler", "E"),
            new County("74", "Nassau", "E"),
            new County("75", "Orange", "E"),
            new County("76", "Putnam", "E"),
            new County("77", "Seminole", "E"),
            new County("78", "St. Johns", "E"),
            new County("79", "Volusia", "E"),
            new County("86", "Broward", "E"),
            new County("87", "Miami-Dade", "E"),
            new County("88", "Indian River", "E"),
            new County("89", "Martin", "E"),
            new County("90", "Monroe", "E"),
            new County("91", "Okeechobee", "E"),
            new County("92", "Osceola", "E"),
            new County("93", "Palm Beach", "E"),
            new County("94", "St. Lucie", "E")
        };

        /// <summary>The county with this number, or null when there is none.</summary>
        public static County GetCountyByNumber(string number)
        {
            // Compares with string ==, an exact ordinal match: "01" finds Charlotte, while "1", "
            // 01" or null find nothing and return null. The first match wins, so a number listed
            // twice would resolve to its earlier entry.
            return All.FirstOrDefault(county => county.Number == number);
        }
    }
}
