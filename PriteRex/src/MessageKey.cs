/*
 * Holds the message codes as string constants whose values are spelled exactly like their own
 * field names. The declaration order groups them by a word prefix (Admin, Common, Page, Schedule,
 * Shopping, UserLogin), then a one-letter category, then a zero-padded four-digit number. The
 * class has no methods, no state and no required call order. Each member is const, so callers
 * compile the literal itself into their own code rather than reading a field at run time. The
 * class is not static, so `new MessageKey()` compiles but yields an object with no instance
 * members.
 */
namespace PriteRex
{
    /// <summary>
    /// メッセージコードです。
    /// </summary>
    public class MessageKey
    {
        /// <summary>
        /// Name and value match for every constant, so nameof(MessageKey.AdminD0001) and
        /// MessageKey.AdminD0001 give the same string. Renaming the field without changing its
        /// literal, or the other way round, breaks that match. Comparing a received code with these
        /// constants using == is ordinal and case-sensitive, so "admind0001" does not equal
        /// AdminD0001.
        /// </summary>
        public const string AdminD0001 = "AdminD0001";

        /// <summary>
        /// Because these are const, the compiler copies the literal into every assembly that
        /// references the field. Changing a value here has no effect on an assembly that was built
        /// against the old value until that assembly is recompiled.
        /// </summary>
        public const string AdminD0002 = "AdminD0002";

        /// <summary>
        /// Being compile-time constants, these fields can appear as case labels in a switch on a
        /// string, as attribute arguments and as default parameter values, none of which accept a
        /// static readonly field. Turning any of them into a non-const field would break such uses
        /// at compile time.
        /// </summary>
        public const string AdminD0003 = "AdminD0003";

        public const string AdminD0004 = "AdminD0004";

        public const string AdminD0005 = "AdminD0005";

        public const string AdminD0006 = "AdminD0006";

        public const string AdminD0007 = "AdminD0007";

        public const string AdminD0008 = "AdminD0008";

        public const string AdminD0009 = "AdminD0009";

        /// <summary>
        /// The four-digit padding keeps string order equal to numeric order. "AdminD0010" and
        /// "AdminD0009" share their first eight characters and differ at index 8, where '1' is
        /// greater than '0', so AdminD0010 sorts after AdminD0009. An unpadded "AdminD10" would
        /// sort before "AdminD9" instead.
        /// </summary>
        public const string AdminD0010 = "AdminD0010";

        public const string AdminD0011 = "AdminD0011";

        public const string AdminD0012 = "AdminD0012";

        public const string AdminD0013 = "AdminD0013";

        public const string AdminD0014 = "AdminD0014";

        public const string AdminD0015 = "AdminD0015";

        public const string AdminD0016 = "AdminD0016";

        public const string AdminD0017 = "AdminD0017";

        public const string AdminD0018 = "AdminD0018";

        public const string AdminD0019 = "AdminD0019";

        public const string AdminD0020 = "AdminD0020";

        public const string AdminD0021 = "AdminD0021";

        public const string AdminD0022 = "AdminD0022";

        public const string AdminD0023 = "AdminD0023";

        public const string AdminD0024 = "AdminD0024";

        public const string AdminD0025 = "AdminD0025";

        public const string AdminD0026 = "AdminD0026";

        public const string AdminD0027 = "AdminD0027";

        public const string AdminD0028 = "AdminD0028";

        public const string AdminD0029 = "AdminD0029";

        public const string AdminD0030 = "AdminD0030";

        public const string AdminD0031 = "AdminD0031";

        public const string AdminD0032 = "AdminD0032";

        public const string AdminD0033 = "AdminD0033";

        public const string AdminD0034 = "AdminD0034";

        public const string AdminD0035 = "AdminD0035";

        public const string AdminD0036 = "AdminD0036";

        public const string AdminD0037 = "AdminD0037";

        public const string AdminD0038 = "AdminD0038";

        public const string AdminD0039 = "AdminD0039";

        public const string AdminD0040 = "AdminD0040";

        public const string AdminD0041 = "AdminD0041";

        public const string AdminD0042 = "AdminD0042";

        public const string AdminD0043 = "AdminD0043";

        public const string AdminD0044 = "AdminD0044";

        public const string AdminD0045 = "AdminD0045";

        public const string AdminD0046 = "AdminD0046";

        public const string AdminD0047 = "AdminD0047";

        public const string AdminD0048 = "AdminD0048";

        public const string AdminD0049 = "AdminD0049";

        public const string AdminD0050 = "AdminD0050";

        public const string AdminD0051 = "AdminD0051";

        public const string AdminD0052 = "AdminD0052";

        public const string AdminD0053 = "AdminD0053";

        public const string AdminD0054 = "AdminD0054";

        public const string AdminD0055 = "AdminD0055";

        public const string AdminD0056 = "AdminD0056";

        public const string AdminD0057 = "AdminD0057";

        public const string AdminD0058 = "AdminD0058";

        public const string AdminD0059 = "AdminD0059";

        public const string AdminD0060 = "AdminD0060";

        public const string AdminD0061 = "AdminD0061";

        public const string AdminD0062 = "AdminD0062";

        public const string AdminD0063 = "AdminD0063";

        public const string AdminD0064 = "AdminD0064";

        public const string AdminD0065 = "AdminD0065";

        public const string AdminD0066 = "AdminD0066";

        public const string AdminD0067 = "AdminD0067";

        public const string AdminD0068 = "AdminD0068";

        public const string AdminD0069 = "AdminD0069";

        public const string AdminD0070 = "AdminD0070";

        public const string AdminD0071 = "AdminD0071";

        public const string AdminD0072 = "AdminD0072";

        public const string AdminD0073 = "AdminD0073";

        public const string AdminD0074 = "AdminD0074";

        public const string AdminD0075 = "AdminD0075";

        public const string AdminD0076 = "AdminD0076";

        public const string AdminD0077 = "AdminD0077";

        public const string AdminD0078 = "AdminD0078";

        public const string AdminD0079 = "AdminD0079";

        public const string AdminD0080 = "AdminD0080";

        public const string AdminD0081 = "AdminD0081";

        public const string AdminD0082 = "AdminD0082";

        public const string AdminD0083 = "AdminD0083";

        public const string AdminD0084 = "AdminD0084";

        public const string AdminD0085 = "AdminD0085";

        public const string AdminD0086 = "AdminD0086";

        public const string AdminD0087 = "AdminD0087";

        public const string AdminD0088 = "AdminD0088";

        public const string AdminD0089 = "AdminD0089";

        public const string AdminD0090 = "AdminD0090";

        public const string AdminD0091 = "AdminD0091";

        public const string AdminD0092 = "AdminD0092";

        public const string AdminD0093 = "AdminD0093";

        public const string AdminD0094 = "AdminD0094";

        public const string AdminD0095 = "AdminD0095";

        public const string AdminD0096 = "AdminD0096";

        public const string AdminD0097 = "AdminD0097";

        public const string AdminD0098 = "AdminD0098";

        public const string AdminD0099 = "AdminD0099";

        /// <summary>
        /// At the hundred boundary the comparison moves one place left. "AdminD0100" and
        /// "AdminD0099" first differ at index 7, '1' against '0', so AdminD0100 sorts after
        /// AdminD0099. Four digits leave room up to 9999 in a group before the padding rule stops
        /// holding.
        /// </summary>
        public const string AdminD0100 = "AdminD0100";

        public const string AdminD0101 = "AdminD0101";

        public const string AdminD0102 = "AdminD0102";

        public const string AdminD0103 = "AdminD0103";

        public const string AdminD0104 = "AdminD0104";

        public const string AdminD0105 = "AdminD0105";

        public const string AdminD0106 = "AdminD0106";

        public const string AdminD0107 = "AdminD0107";

        public const string AdminD0108 = "AdminD0108";

        public const string AdminD0109 = "AdminD0109";

        public const string AdminD0110 = "AdminD0110";

        public const string AdminD0111 = "AdminD0111";

        public const string AdminD0112 = "AdminD0112";

        public const string AdminD0113 = "AdminD0113";

        public const string AdminD0114 = "AdminD0114";

        public const string AdminD0115 = "AdminD0115";

        public const string AdminD0116 = "AdminD0116";

        public const string AdminD0117 = "AdminD0117";

        public const string AdminD0118 = "AdminD0118";

        public const string AdminD0119 = "AdminD0119";

        public const string AdminD0120 = "AdminD0120";

        public const string AdminD0121 = "AdminD0121";

        public const string AdminD0122 = "AdminD0122";

        public const string AdminD0123 = "AdminD0123";

        public const string AdminD0124 = "AdminD0124";

        public const string AdminD0125 = "AdminD0125";

        public const string AdminD0126 = "AdminD0126";

        public const string AdminD0127 = "AdminD0127";

        public const string AdminD0128 = "AdminD0128";

        public const string AdminD0129 = "AdminD0129";

        public const string AdminD0130 = "AdminD0130";

        public const string AdminD0131 = "AdminD0131";

        public const string AdminD0132 = "AdminD0132";

        public const string AdminD0133 = "AdminD0133";

        public const string AdminD0134 = "AdminD0134";

        public const string AdminD0135 = "AdminD0135";

        public const string AdminD0136 = "AdminD0136";

        public const string AdminD0137 = "AdminD0137";

        public const string AdminD0138 = "AdminD0138";

        public const string AdminD0139 = "AdminD0139";

        public const string AdminD0140 = "AdminD0140";

        public const string AdminD0141 = "AdminD0141";

        public const string AdminD0142 = "AdminD0142";

        public const string AdminD0143 = "AdminD0143";

        public const string AdminD0144 = "AdminD0144";

        public const string AdminD0145 = "AdminD0145";

        public const string AdminD0146 = "AdminD0146";

        public const string AdminD0147 = "AdminD0147";

        public const string AdminD0148 = "AdminD0148";

        public const string AdminD0149 = "AdminD0149";

        public const string AdminD0150 = "AdminD0150";

        public const string AdminD0151 = "AdminD0151";

        public const string AdminD0152 = "AdminD0152";

        public const string AdminD0153 = "AdminD0153";

        public const string AdminD0154 = "AdminD0154";

        public const string AdminD0155 = "AdminD0155";

        public const string AdminD0156 = "AdminD0156";

        public const string AdminD0157 = "AdminD0157";

        public const string AdminD0158 = "AdminD0158";

        public const string AdminD0159 = "AdminD0159";

        public const string AdminD0160 = "AdminD0160";

        public const string AdminD0161 = "AdminD0161";

        public const string AdminD0162 = "AdminD0162";

        public const string AdminD0163 = "AdminD0163";

        public const string AdminD0164 = "AdminD0164";

        public const string AdminD0165 = "AdminD0165";

        public const string AdminD0166 = "AdminD0166";

        public const string AdminD0167 = "AdminD0167";

        public const string AdminD0168 = "AdminD0168";

        public const string AdminD0169 = "AdminD0169";

        public const string AdminD0170 = "AdminD0170";

        public const string AdminD0171 = "AdminD0171";

        public const string AdminD0172 = "AdminD0172";

        public const string AdminD0173 = "AdminD0173";

        public const string AdminD0174 = "AdminD0174";

        public const string AdminD0175 = "AdminD0175";

        public const string AdminD0176 = "AdminD0176";

        public const string AdminD0177 = "AdminD0177";

        public const string AdminD0178 = "AdminD0178";

        public const string AdminD0179 = "AdminD0179";

        public const string AdminD0180 = "AdminD0180";

        public const string AdminD0181 = "AdminD0181";

        public const string AdminD0182 = "AdminD0182";

        public const string AdminD0183 = "AdminD0183";

        public const string AdminD0184 = "AdminD0184";

        public const string AdminD0185 = "AdminD0185";

        public const string AdminD0186 = "AdminD0186";

        public const string AdminD0187 = "AdminD0187";

        public const string AdminD0188 = "AdminD0188";

        public const string AdminD0189 = "AdminD0189";

        public const string AdminD0190 = "AdminD0190";

        public const string AdminD0191 = "AdminD0191";

        public const string AdminD0192 = "AdminD0192";

        public const string AdminD0193 = "AdminD0193";

        public const string AdminD0194 = "AdminD0194";

        public const string AdminD0195 = "AdminD0195";

        public const string AdminD0196 = "AdminD0196";

        public const string AdminD0197 = "AdminD0197";

        public const string AdminD0198 = "AdminD0198";

        public const string AdminD0199 = "AdminD0199";

        /// <summary>
        /// AdminD0200 ends the AdminD run, which counts two hundred constants from AdminD0001.
        /// Declaration order is not ordinal order across categories: 'C' (0x43) is less than 'D'
        /// (0x44) at index 5, so AdminC0001 sorts before AdminD0001 even though it is declared
        /// after the whole AdminD run.
        /// </summary>
        public const string AdminD0200 = "AdminD0200";

        /// <summary>
        /// In every Admin code the category letter sits at index 5, because "Admin" is five
        /// characters long. The index differs between prefixes: it is 4 for Page, 6 for Common, 8
        /// for Schedule and Shopping, and 9 for UserLogin. Code that reads the letter by a fixed
        /// position must therefore know the prefix first.
        /// </summary>
        public const string AdminC0001 = "AdminC0001";

        public const string AdminC0002 = "AdminC0002";

        public const string AdminC0003 = "AdminC0003";

        public const string AdminC0004 = "AdminC0004";

        public const string AdminC0005 = "AdminC0005";

        public const string AdminC0006 = "AdminC0006";

        public const string AdminC0007 = "AdminC0007";

        public const string AdminC0008 = "AdminC0008";

        public const string AdminC0009 = "AdminC0009";

        public const string AdminC0010 = "AdminC0010";

        public const string AdminC0011 = "AdminC0011";

        public const string AdminC0012 = "AdminC0012";

        public const string AdminC0013 = "AdminC0013";

        public const string AdminC0014 = "AdminC0014";

        public const string AdminC0015 = "AdminC0015";

        /// <summary>
        /// AdminE0001 through AdminE0020 form a run of twenty codes. The letter E also follows the
        /// Common, Page, Schedule and Shopping prefixes, so testing the category letter alone mixes
        /// groups. Checking the whole prefix "AdminE" matches only these twenty constants.
        /// </summary>
        public const string AdminE0001 = "AdminE0001";

        public const string AdminE0002 = "AdminE0002";

        public const string AdminE0003 = "AdminE0003";

        public const string AdminE0004 = "AdminE0004";

        public const string AdminE0005 = "AdminE0005";

        public const string AdminE0006 = "AdminE0006";

        public const string AdminE0007 = "AdminE0007";

        public const string AdminE0008 = "AdminE0008";

        public const string AdminE0009 = "AdminE0009";

        public const string AdminE0010 = "AdminE0010";

        public const string AdminE0011 = "AdminE0011";

        public const string AdminE0012 = "AdminE0012";

        public const string AdminE0013 = "AdminE0013";

        public const string AdminE0014 = "AdminE0014";

        public const string AdminE0015 = "AdminE0015";

        public const string AdminE0016 = "AdminE0016";

        public const string AdminE0017 = "AdminE0017";

        public const string AdminE0018 = "AdminE0018";

        public const string AdminE0019 = "AdminE0019";

        public const string AdminE0020 = "AdminE0020";

        /// <summary>
        /// This run goes from AdminN0003 to AdminN0011, nine constants. Code that walks a group by
        /// counting up from 0001 would not start on an existing constant here.
        /// </summary>
        public const string AdminN0003 = "AdminN0003";

        public const string AdminN0004 = "AdminN0004";

        public const string AdminN0005 = "AdminN0005";

        public const string AdminN0006 = "AdminN0006";

        public const string AdminN0007 = "AdminN0007";

        public const string AdminN0008 = "AdminN0008";

        public const string AdminN0009 = "AdminN0009";

        public const string AdminN0010 = "AdminN0010";

        public const string AdminN0011 = "AdminN0011";

        /// <summary>
        /// AdminL0001 to AdminL0004 close the Admin prefix. Every Admin code is ten characters
        /// long: five for "Admin", one for the letter and four digits. For example, AdminL0004 has
        /// 'L' at index 5 and "0004" at indices 6 to 9.
        /// </summary>
        public const string AdminL0001 = "AdminL0001";

        public const string AdminL0002 = "AdminL0002";

        public const string AdminL0003 = "AdminL0003";

        public const string AdminL0004 = "AdminL0004";

        /// <summary>
        /// CommonE0001 to CommonE0003 are the only Common codes, and all three are eleven
        /// characters long. In ordinal order "Common..." sorts before "Page...", "Schedule...",
        /// "Shopping..." and "UserLogin..." because 'C' is smaller than 'P', 'S' and 'U'. It also
        /// sorts after every Admin code, because 'C' is larger than 'A'.
        /// </summary>
        public const string CommonE0001 = "CommonE0001";

        public const string CommonE0002 = "CommonE0002";

        public const string CommonE0003 = "CommonE0003";

        /// <summary>
        /// The Page prefix gives the shortest codes in the class, nine characters each, such as
        /// PageD0001. The letter is at index 4 and the digits are at indices 5 to 8. A length check
        /// alone separates these codes from all the others.
        /// </summary>
        public const string PageD0001 = "PageD0001";

        public const string PageD0002 = "PageD0002";

        public const string PageD0003 = "PageD0003";

        public const string PageD0004 = "PageD0004";

        public const string PageD0005 = "PageD0005";

        public const string PageD0006 = "PageD0006";

        public const string PageD0007 = "PageD0007";

        public const string PageD0008 = "PageD0008";

        public const string PageD0009 = "PageD0009";

        public const string PageD0010 = "PageD0010";

        public const string PageD0011 = "PageD0011";

        public const string PageD0012 = "PageD0012";

        public const string PageD0014 = "PageD0014";

        public const string PageD0015 = "PageD0015";

        public const string PageD0016 = "PageD0016";

        public const string PageD0017 = "PageD0017";

        public const string PageD0018 = "PageD0018";

        public const string PageD0019 = "PageD0019";

        public const string PageD0020 = "PageD0020";

        public const string PageD0021 = "PageD0021";

        public const string PageD0022 = "PageD0022";

        public const string PageD0023 = "PageD0023";

        public const string PageD0024 = "PageD0024";

        public const string PageD0025 = "PageD0025";

        public const string PageD0026 = "PageD0026";

        public const string PageD0027 = "PageD0027";

        public const string PageD0028 = "PageD0028";

        public const string PageD0029 = "PageD0029";

        public const string PageD0030 = "PageD0030";

        public const string PageD0031 = "PageD0031";

        public const string PageD0032 = "PageD0032";

        public const string PageD0033 = "PageD0033";

        public const string PageD0034 = "PageD0034";

        public const string PageD0035 = "PageD0035";

        public const string PageD0036 = "PageD0036";

        public const string PageD0037 = "PageD0037";

        public const string PageD0038 = "PageD0038";

        public const string PageD0039 = "PageD0039";

        public const string PageD0040 = "PageD0040";

        public const string PageD0041 = "PageD0041";

        public const string PageD0042 = "PageD0042";

        public const string PageD0043 = "PageD0043";

        public const string PageD0044 = "PageD0044";

        public const string PageD0045 = "PageD0045";

        public const string PageD0046 = "PageD0046";

        public const string PageD0047 = "PageD0047";

        public const string PageD0048 = "PageD0048";

        public const string PageD0049 = "PageD0049";

        public const string PageD0050 = "PageD0050";

        public const string PageD0051 = "PageD0051";

        public const string PageD0052 = "PageD0052";

        public const string PageD0053 = "PageD0053";

        public const string PageD0054 = "PageD0054";

        public const string PageD0055 = "PageD0055";

        public const string PageD0056 = "PageD0056";

        public const string PageD0057 = "PageD0057";

        public const string PageD0058 = "PageD0058";

        public const string PageD0059 = "PageD0059";

        public const string PageD0060 = "PageD0060";

        public const string PageD0061 = "PageD0061";

        public const string PageD0062 = "PageD0062";

        public const string PageD0063 = "PageD0063";

        public const string PageD0064 = "PageD0064";

        public const string PageD0065 = "PageD0065";

        /// <summary>
        /// PageE0001 to PageE0008 make eight codes. Within this prefix, declaration order matches
        /// ordinal order, because 'D' is less than 'E' at index 4, so every PageD code sorts before
        /// every PageE code. In the Admin prefix the order differs.
        /// </summary>
        public const string PageE0001 = "PageE0001";

        public const string PageE0002 = "PageE0002";

        public const string PageE0003 = "PageE0003";

        public const string PageE0004 = "PageE0004";

        public const string PageE0005 = "PageE0005";

        public const string PageE0006 = "PageE0006";

        public const string PageE0007 = "PageE0007";

        public const string PageE0008 = "PageE0008";

        /// <summary>
        /// ScheduleD0001 to ScheduleD0030 make thirty codes of thirteen characters each. Schedule
        /// and Shopping both start with 'S' and both have eight letters. Their codes first differ
        /// at index 1, where 'c' (0x63) is less than 'h' (0x68), so every Schedule code sorts
        /// before every Shopping code, matching declaration order.
        /// </summary>
        public const string ScheduleD0001 = "ScheduleD0001";

        public const string ScheduleD0002 = "ScheduleD0002";

        public const string ScheduleD0003 = "ScheduleD0003";

        public const string ScheduleD0004 = "ScheduleD0004";

        public const string ScheduleD0005 = "ScheduleD0005";

        public const string ScheduleD0006 = "ScheduleD0006";

        public const string ScheduleD0007 = "ScheduleD0007";

        public const string ScheduleD0008 = "ScheduleD0008";

        public const string ScheduleD0009 = "ScheduleD0009";

        public const string ScheduleD0010 = "ScheduleD0010";

        public const string ScheduleD0011 = "ScheduleD0011";

        public const string ScheduleD0012 = "ScheduleD0012";

        public const string ScheduleD0013 = "ScheduleD0013";

        public const string ScheduleD0014 = "ScheduleD0014";

        public const string ScheduleD0015 = "ScheduleD0015";

        public const string ScheduleD0016 = "ScheduleD0016";

        public const string ScheduleD0017 = "ScheduleD0017";

        public const string ScheduleD0018 = "ScheduleD0018";

        public const string ScheduleD0019 = "ScheduleD0019";

        public const string ScheduleD0020 = "ScheduleD0020";

        public const string ScheduleD0021 = "ScheduleD0021";

        public const string ScheduleD0022 = "ScheduleD0022";

        public const string ScheduleD0023 = "ScheduleD0023";

        public const string ScheduleD0024 = "ScheduleD0024";

        public const string ScheduleD0025 = "ScheduleD0025";

        public const string ScheduleD0026 = "ScheduleD0026";

        public const string ScheduleD0027 = "ScheduleD0027";

        public const string ScheduleD0028 = "ScheduleD0028";

        public const string ScheduleD0029 = "ScheduleD0029";

        public const string ScheduleD0030 = "ScheduleD0030";

        /// <summary>
        /// ScheduleE0001 and ScheduleE0002 are the only Schedule codes with letter E. A
        /// StartsWith("Schedule") test covers both the D and E runs, which is thirty-two constants.
        /// </summary>
        public const string ScheduleE0001 = "ScheduleE0001";

        public const string ScheduleE0002 = "ScheduleE0002";

        /// <summary>
        /// ShoppingD0001 to ShoppingD0015 make fifteen codes, each thirteen characters long, the
        /// same length as the Schedule codes. Length therefore does not tell these two prefixes
        /// apart. Only the characters from index 1 onward do.
        /// </summary>
        public const string ShoppingD0001 = "ShoppingD0001";

        public const string ShoppingD0002 = "ShoppingD0002";

        public const string ShoppingD0003 = "ShoppingD0003";

        public const string ShoppingD0004 = "ShoppingD0004";

        public const string ShoppingD0005 = "ShoppingD0005";

        public const string ShoppingD0006 = "ShoppingD0006";

        public const string ShoppingD0007 = "ShoppingD0007";

        public const string ShoppingD0008 = "ShoppingD0008";

        public const string ShoppingD0009 = "ShoppingD0009";

        public const string ShoppingD0010 = "ShoppingD0010";

        public const string ShoppingD0011 = "ShoppingD0011";

        public const string ShoppingD0012 = "ShoppingD0012";

        public const string ShoppingD0013 = "ShoppingD0013";

        public const string ShoppingD0014 = "ShoppingD0014";

        public const string ShoppingD0015 = "ShoppingD0015";

        /// <summary>
        /// ShoppingE0001 to ShoppingE0003 make three codes. They follow the ShoppingD run both in
        /// declaration order and in ordinal order.
        /// </summary>
        public const string ShoppingE0001 = "ShoppingE0001";

        public const string ShoppingE0002 = "ShoppingE0002";

        public const string ShoppingE0003 = "ShoppingE0003";

        /// <summary>
        /// The UserLogin prefix is the only one using the letter S. Its codes are fourteen
        /// characters long, the longest in the class, with the letter at index 9 and the digits at
        /// indices 10 to 13. Every constant here ends in exactly four digits, so
        /// key.Substring(key.Length - 4) returns the number part for any of them. For example,
        /// "UserLoginS0061" has length 14, Substring(10) gives "0061", and int.Parse of that gives
        /// 61.
        /// </summary>
        public const string UserLoginS0001 = "UserLoginS0001";

        public const string UserLoginS0002 = "UserLoginS0002";

        public const string UserLoginS0003 = "UserLoginS0003";

        public const string UserLoginS0004 = "UserLoginS0004";

        public const string UserLoginS0005 = "UserLoginS0005";

        public const string UserLoginS0006 = "UserLoginS0006";

        public const string UserLoginS0007 = "UserLoginS0007";

        public const string UserLoginS0008 = "UserLoginS0008";

        public const string UserLoginS0009 = "UserLoginS0009";

        public const string UserLoginS0010 = "UserLoginS0010";

        public const string UserLoginS0011 = "UserLoginS0011";

        public const string UserLoginS0012 = "UserLoginS0012";

        public const string UserLoginS0013 = "UserLoginS0013";

        public const string UserLoginS0014 = "UserLoginS0014";

        public const string UserLoginS0015 = "UserLoginS0015";

        public const string UserLoginS0016 = "UserLoginS0016";

        public const string UserLoginS0017 = "UserLoginS0017";

        public const string UserLoginS0018 = "UserLoginS0018";

        public const string UserLoginS0019 = "UserLoginS0019";

        public const string UserLoginS0020 = "UserLoginS0020";

        public const string UserLoginS0021 = "UserLoginS0021";

        public const string UserLoginS0022 = "UserLoginS0022";

        public const string UserLoginS0023 = "UserLoginS0023";

        public const string UserLoginS0024 = "UserLoginS0024";

        public const string UserLoginS0025 = "UserLoginS0025";

        public const string UserLoginS0026 = "UserLoginS0026";

        public const string UserLoginS0027 = "UserLoginS0027";

        public const string UserLoginS0028 = "UserLoginS0028";

        public const string UserLoginS0029 = "UserLoginS0029";

        public const string UserLoginS0030 = "UserLoginS0030";

        public const string UserLoginS0031 = "UserLoginS0031";

        public const string UserLoginS0032 = "UserLoginS0032";

        public const string UserLoginS0033 = "UserLoginS0033";

        public const string UserLoginS0034 = "UserLoginS0034";

        public const string UserLoginS0035 = "UserLoginS0035";

        public const string UserLoginS0036 = "UserLoginS0036";

        public const string UserLoginS0037 = "UserLoginS0037";

        public const string UserLoginS0038 = "UserLoginS0038";

        public const string UserLoginS0039 = "UserLoginS0039";

        public const string UserLoginS0040 = "UserLoginS0040";

        public const string UserLoginS0041 = "UserLoginS0041";

        public const string UserLoginS0042 = "UserLoginS0042";

        public const string UserLoginS0043 = "UserLoginS0043";

        public const string UserLoginS0044 = "UserLoginS0044";

        public const string UserLoginS0045 = "UserLoginS0045";

        public const string UserLoginS0046 = "UserLoginS0046";

        public const string UserLoginS0047 = "UserLoginS0047";

        public const string UserLoginS0048 = "UserLoginS0048";

        public const string UserLoginS0049 = "UserLoginS0049";

        public const string UserLoginS0050 = "UserLoginS0050";

        public const string UserLoginS0051 = "UserLoginS0051";

        public const string UserLoginS0052 = "UserLoginS0052";

        public const string UserLoginS0053 = "UserLoginS0053";

        public const string UserLoginS0054 = "UserLoginS0054";

        public const string UserLoginS0055 = "UserLoginS0055";

        public const string UserLoginS0056 = "UserLoginS0056";

        public const string UserLoginS0057 = "UserLoginS0057";

        public const string UserLoginS0058 = "UserLoginS0058";

        public const string UserLoginS0059 = "UserLoginS0059";

        public const string UserLoginS0060 = "UserLoginS0060";

        /// <summary>
        /// UserLoginS0061 closes a run of sixty-one UserLogin codes and is the last member of the
        /// class. A new code needs a new const here, with the field name and literal identical and
        /// the four-digit zero-padded number. This keeps the nameof match, ordinal ordering within
        /// a prefix and suffix parsing working for every constant.
        /// </summary>
        public const string UserLoginS0061 = "UserLoginS0061";
    }
}
