/*
 * Scores a password from 0 to 100 and decides whether it passes. Each public GetPasswordScore
 * overload first checks the minimum length and, where needed, unwraps a SecureString. It then
 * hands the plain text to CheckPasswordWithDetails. That method counts character classes in one
 * pass and scans for alphabetic and numeric runs. It then adds bonuses and subtracts deductions,
 * appending one row per rule to a DataTable built by CreateDetailsTable. The table's first row,
 * labelled Score, is filled in last: its Count column holds 1 or 0 for pass or fail, and its Bonus
 * column holds the clamped rating, which the overloads read back as their result.
 */
namespace Cyretix.As.Oib.Common.Utilities
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// Utility class that checks the validity of a password and gives it a score
    /// </summary>
    public static class PasswordStrength
    {
        /// <summary>
        /// Calculates the score of the specified password and returns whether it meets the specified minimum characters or not
        /// </summary>
        /// <param name="password">The password.</param>
        /// <param name="minCharacters">The minimum characters.</param>
        /// <returns>
        /// A pair of a boolean value indicating whether or not the password meets the requirements, and its score
        /// </returns>
        public static KeyValuePair<bool, int> GetPasswordScore(SecureString password, ushort minCharacters)
        {
            // A minimum below 8 is refused before any scoring is done; every overload repeats this
            // check.
            if(minCharacters < 8)
            {
                throw new ArgumentOutOfRangeException("minCharacters", minCharacters, "Value must be at least 8");
            }

            // The SecureString is copied into an ordinary managed string for scoring;
            // ConvertToString clears only its own unmanaged buffer, not this copy.
            var ret = CheckPasswordWithDetails(ConvertToString(password), minCharacters, null);

            // Row 0 is the Score row: column 4 (Count) carries 1 when the strength rules pass and
            // column 5 (Bonus) carries the final rating, so Password1! yields (true, 66).
            if(ret != null)
                return new KeyValuePair<bool, int>((int)ret.Rows[0][4] == 1, (int)ret.Rows[0][5]);
            return new KeyValuePair<bool, int>(false, 0);
        }

        /// <summary>
        /// Calculates the score of the specified password and returns whether it meets the specified minimum characters or not
        /// </summary>
        /// <param name="password">The password.</param>
        /// <param name="minCharacters">The minimum characters.</param>
        /// <param name="userName">Name of the user.</param>
        /// <returns>
        /// A pair of a boolean value indicating whether or not the password meets the requirements, and its score
        /// </returns>
        public static KeyValuePair<bool, int> GetPasswordScore(SecureString password, ushort minCharacters, string userName)
        {
            if (minCharacters < 8)
            {
                throw new ArgumentOutOfRangeException("minCharacters", minCharacters, "Value must be at least 8");
            }

            // Empty names and names under three characters become null, which turns both user-name
            // checks in CheckPasswordWithDetails off.
            if (string.IsNullOrEmpty(userName) || userName.Length < 3)
            {
                userName = null;
            }

            var ret = CheckPasswordWithDetails(ConvertToString(password), minCharacters, userName);
            if (ret != null) 
                return new KeyValuePair<bool, int>((int)ret.Rows[0][4] == 1, (int)ret.Rows[0][5]);
            return new KeyValuePair<bool, int>(false, 0);
        }

        /// <summary>
        /// Calculates the score of the specified password and returns whether it meets the specified minimum characters or not
        /// </summary>
        /// <param name="password">The password.</param>
        /// <param name="minCharacters">The minimum characters.</param>
        /// <param name="userName">Name of the user.</param>
        /// <returns>
        /// A pair of a boolean value indicating whether or not the password meets the requirements, and its score
        /// </returns>
        public static KeyValuePair<bool, int> GetPasswordScore(string password, ushort minCharacters, string userName)
        {
            if (minCharacters < 8)
            {
                throw new ArgumentOutOfRangeException("minCharacters", minCharacters, "Value must be at least 8");
            }

            // Same rule as the SecureString overload: user names under three characters are
            // ignored.
            if (string.IsNullOrEmpty(userName) || userName.Length < 3)
            {
                userName = null;
            }

            var ret = CheckPasswordWithDetails(password, minCharacters, userName);

            if (ret != null)
                return new KeyValuePair<bool, int>((int)ret.Rows[0][4] == 1, (int)ret.Rows[0][5]);
            return new KeyValuePair<bool, int>(false, 0);
        }

        /// <summary>
        /// Calculates the score of the specified password and returns whether it meets the specified minimum characters or not
        /// </summary>
        /// <param name="password">The password.</param>
        /// <param name="minCharacters">The minimum characters.</param>
        /// <returns>
        /// A pair of a boolean value indicating whether or not the password meets the requirements, and its score
        /// </returns>
        public static KeyValuePair<bool, int> GetPasswordScore(string password, ushort minCharacters)
        {
            if (minCharacters < 8)
            {
                throw new ArgumentOutOfRangeException("minCharacters", minCharacters, "Value must be at least 8");
            }

            // With no user name passed, the user-name requirement always counts as met.
            var ret = CheckPasswordWithDetails(password, minCharacters, null);

            if(ret != null)
                return new KeyValuePair<bool, int>((int)ret.Rows[0][4] == 1, (int)ret.Rows[0][5]);
            return new KeyValuePair<bool, int>(false, 0);
        }

        /// <summary>
        /// Writes the values in column order Level, Description, Type, Rate, Count, Bonus and
        /// returns the row, so a caller can keep it and overwrite cells later, as is done with the
        /// Score row. AcceptChanges after each add marks the row Unchanged.
        /// </summary>
        private static DataRow AddDetailsRow(int id, string description, string type, string rate, int count, int bounds, DataTable details)
        {
            var newrow = details.NewRow();

            newrow[0] = id;
            newrow[1] = description;
            newrow[2] = type;
            newrow[3] = rate;
            newrow[4] = count;
            newrow[5] = bounds;

            details.Rows.Add(newrow);
            details.AcceptChanges();

            return newrow;
        }

        /// <summary>
        /// Builds the scoring table for a plain-text password. For Password1! with minimum 8 and no
        /// user name, the bonuses are: length 40, uppercase (10-1)*2=18, lowercase (10-8)*2=4, one
        /// digit 4, one punctuation mark 6, and six requirements met (6-2)*2=8, giving 80. One
        /// repeated letter then costs 2 and six adjacent lowercase pairs cost 12, leaving 66, which
        /// passes and is labelled Strong.
        /// </summary>
        private static DataTable CheckPasswordWithDetails(string password, ushort minCharacters, string userName)
        {
            #region variables
            string description = ""; // rating description
            // repeatCount and containsUserNameDetector start at 1, not 0, so the formulas that use
            // them work from one above the real count: a single repeated letter makes repeatCount
            // 2 and costs 2*1.
            int capsCount = 0,
                lowerCount = 0,
                digitsCount = 0,
                symbolsCount = 0,
                middleCount = 0,
                containsUserNameDetector = 1,
                repeatCount = 1,
                requiredRatingCount = 0,
                consecutiveUpperCount = 0,
                consecutiveLowerCount = 0,
                consecutiveDigitsCount = 0,
                lettersCount = 0,
                numbersCount = 0;

            // Class of the previous character: 1 upper, 2 lower, 3 digit, 0 symbol or punctuation.
            // Characters in none of these classes leave it unchanged, so they do not break a run;
            // in "a b" the two lowercase letters still count as consecutive.
            var lastCharType = 0;

            // Holds each distinct letter seen, lowercased; only whether a key is present is
            // checked.
            var repetativeCharacters = new Hashtable();

            int consecutiveLettersCount = 0,
                consecutiveNumbersCount = 0;

            var alphanumericChars = "abcdefghijklmnopqrstuvwxyz";
            var numericChars = "01234567890";

            var details = CreateDetailsTable();

            // Adding the Score row first makes it row 0; previousRow keeps it to receive the pass
            // flag, rating and label at the end. lettersCount serves as the running Level number
            // for every row added.
            var previousRow = AddDetailsRow(lettersCount++, "Score", "", "", 0, 0, details);
            #endregion
            #region iterate through password, check rules

            foreach (var chr in password)
            {
                // Stays true only for a character that is none of digit, upper, lower, symbol or
                // punctuation, such as a space; such characters feed requiredRatingCount.
                var regularCharacter = true;

                if (char.IsDigit(chr))
                {
                    digitsCount++;

                    if (lastCharType == 3)
                    {
                        consecutiveDigitsCount++;
                    }
                    lastCharType = 3;
                    regularCharacter = false;
                }
                if (char.IsUpper(chr))
                {
                    capsCount++;

                    if (lastCharType == 1)
                    {
                        consecutiveUpperCount++;
                    }
                    lastCharType = 1;
                    regularCharacter = false;
                }

                if (char.IsLower(chr))
                {
                    lowerCount++;

                    if (lastCharType == 2)
                    {
                        consecutiveLowerCount++;
                    }
                    lastCharType = 2;
                    regularCharacter = false;
                }

                // Setting lastCharType to 0, which no consecutive counter tests, ends any current
                // run.
                if (char.IsSymbol(chr) || char.IsPunctuation(chr))
                {
                    symbolsCount++;
                    lastCharType = 0;
                    regularCharacter = false;
                }

                if (char.IsLetter(chr))
                {
                    // Repeats are case-insensitive: in "Aa" the second letter finds "a" already
                    // stored and raises repeatCount to 2.
                    if (repetativeCharacters.Contains(char.ToLower(chr)))
                    {
                        repeatCount++;
                    }
                    else
                    {
                        repetativeCharacters.Add(char.ToLower(chr), 0);
                    }

                    // Once a digit or char.IsSymbol character has appeared after the first upper-
                    // or lowercase letter, each later letter stores how many such characters have
                    // appeared. For example, "ab12c" gives middleCount 2 and a bonus of 4.
                    // Punctuation is not counted here, since only char.IsSymbol is tested.
                    if (containsUserNameDetector > 1)
                    {
                        middleCount = containsUserNameDetector - 1;
                    }
                }

                if (capsCount > 0 || lowerCount > 0)
                {
                    if (char.IsDigit(chr) || char.IsSymbol(chr))
                    {
                        containsUserNameDetector++;
                    }
                }

                if (regularCharacter)
                {
                    requiredRatingCount++;
                }
            }

            // Slides a three-letter window over the alphabet, from "abc" to "wxy". Each window
            // found forwards or reversed anywhere in the lowercased password counts once however
            // often it occurs, so "xabcx" and "cba" each add 1.
            for (int i = 0; i < 23; i++)
            {
                var fwd = alphanumericChars.Substring(i, 3);
                var rev = Reverse(fwd);
                if ((password.ToLowerInvariant().IndexOf(fwd, StringComparison.Ordinal) != -1)
                    || (password.ToLowerInvariant().IndexOf(rev, StringComparison.Ordinal) != -1))
                {
                    consecutiveLettersCount++;
                    numbersCount++;
                }
            }

            // Same scan for digits, with windows "012" through "789" checked forwards and
            // reversed, so "987" counts as one match.
            for (int i = 0; i < 8; i++)
            {
                var fwd = numericChars.Substring(i, 3);
                var rev = Reverse(fwd);
                if ((password.ToLowerInvariant().IndexOf(fwd, StringComparison.Ordinal) != -1)
                    || (password.ToLowerInvariant().IndexOf(rev, StringComparison.Ordinal) != -1))
                {
                    consecutiveNumbersCount++;
                    numbersCount++;
                }
            }
            #endregion
            #region check password strength
            AddDetailsRow(lettersCount++, "Additions", "", "", 0, 0, details);

            // add character counts
            var rating = 4 * password.Length;
            AddDetailsRow(lettersCount++, "Password Length", "Flat", "(n*4)", password.Length, password.Length * 4, details);

            // compute uppercase bonus
            if (capsCount > 0)
            {
                // The uppercase bonus rewards the characters that are not capitals: length 10 with
                // 1 capital adds 18, and a password of only capitals adds 0.
                rating += ((password.Length - capsCount) * 2);
                AddDetailsRow(lettersCount++, "Uppercase Letters", "Cond/Incr", "+((len-n)*2)", capsCount, ((password.Length - capsCount) * 2), details);
            }
            else
            {
                AddDetailsRow(lettersCount++, "Uppercase Letters", "Cond/Incr", "+((len-n)*2)", capsCount, 0, details);
            }

            // compute lowercase bonus
            if (lowerCount > 0)
            {
                rating += ((password.Length - lowerCount) * 2);
                AddDetailsRow(lettersCount++, "Lowercase Letters", "Cond/Incr", "+((len-n)*2)", lowerCount, ((password.Length - lowerCount) * 2), details);
            }
            else
            {
                AddDetailsRow(lettersCount++, "Lowercase Letters", "Cond/Incr", "+((len-n)*2)", lowerCount, 0, details);
            }

            // compute digits bonus
            rating += (digitsCount * 4);
            AddDetailsRow(lettersCount++, "Numbers", "Cond", "+(n*4)", digitsCount, (digitsCount * 4), details);

            // compute symbols bonus
            rating += (symbolsCount * 6);
            AddDetailsRow(lettersCount++, "Symbols", "Flat", "+(n*6)", symbolsCount, (symbolsCount * 6), details);

            // compute middle numbers or symbols
            rating += (middleCount * 2);
            AddDetailsRow(lettersCount++, "Middle Numbers or Symbols", "Flat", "+(n*2)", middleCount, (middleCount * 2), details);

            // compute password requirements
            var requirementsMet = 0;
            // requirementsMet counts up to seven checks: length, user name, upper, lower, digit,
            // symbol and other character. rateCount counts only the last five, the character
            // classes, and drives the pass decision below.
            var rateCount = 0;

            if (password.Length >= minCharacters)
            {
                ++requirementsMet;
            }

            if ((userName == null) || (!password.ToLowerInvariant().Contains(userName.ToLowerInvariant())))
            {
                ++requirementsMet;
            }

            if (capsCount > 0)
            {
                ++requirementsMet;
                ++rateCount;
            }

            if (lowerCount > 0)
            {
                ++requirementsMet;
                ++rateCount;
            }

            if (digitsCount > 0)
            {
                ++requirementsMet;
                ++rateCount;
            }

            if (symbolsCount > 0)
            {
                ++requirementsMet;
                ++rateCount;
            }

            if (requiredRatingCount > 0)
            {
                ++requirementsMet;
                ++rateCount;
            }

            // The bonus starts at six met requirements: 6 adds 8 and 7 adds 10. Five or fewer add
            // nothing, though the row still reports the count.
            if (requirementsMet > 5)
            {
                rating += ((requirementsMet - 2) * 2);
                AddDetailsRow(lettersCount++, "Requirments", "Flat", "+(n*2)", requirementsMet, ((requirementsMet - 2) * 2), details);
            }
            else
            {
                AddDetailsRow(lettersCount++, "Requirments", "Flat", "+(n*2)", requirementsMet, 0, details);
            }

            AddDetailsRow(lettersCount++, "Deductions", "", "", 0, 0, details);
            // deductions
            if ((digitsCount == 0) && (symbolsCount == 0))
            {
                // A password with no digits and no symbols loses one point per character.
                rating = rating - password.Length;
                AddDetailsRow(lettersCount++, "Letters only", "Flat", "-n", password.Length, -password.Length, details);
            }
            else
            {
                AddDetailsRow(lettersCount++, "Letters only", "Flat", "-n", 0, 0, details);
            }

            // check if password is all numbers
            if (digitsCount == password.Length)
            {
                rating = rating - password.Length;
                AddDetailsRow(lettersCount++, "Numbers only", "Flat", "-n", password.Length, -password.Length, details);
            }
            else
            {
                AddDetailsRow(lettersCount++, "Numbers only", "Flat", "-n", 0, 0, details);
            }


            // Check for repeat characters (case insensitive)
            if (repeatCount > 1)
            {
                // The repeat row is only added when some letter repeats, so the table has one row
                // fewer otherwise. With three repeats repeatCount is 4 and 12 points are removed.
                rating = rating - (repeatCount * (repeatCount - 1));
                AddDetailsRow(lettersCount++, "Repeat Characters (Case Insensitive)", "Incr", "-(n(n-1))", repeatCount, -(repeatCount * (repeatCount - 1)), details);
            }

            // Check for consecutive uppercase letters
            rating = rating - (consecutiveUpperCount * 2);
            // Each adjacent pair of same-class characters costs 2, so "abc" holds two lowercase
            // pairs and costs 4.
            AddDetailsRow(lettersCount++, "Consecutive Uppercase Letters", "Flat", "-(n*2)", consecutiveUpperCount, -(consecutiveUpperCount * 2), details);

            // Check for consecutive lowercase letters
            rating = rating - (consecutiveLowerCount * 2);
            AddDetailsRow(lettersCount++, "Consecutive Lowercase Letters", "Flat", "-(n*2)", consecutiveLowerCount, -(consecutiveLowerCount * 2), details);

            // Check for consecutive digits
            rating = rating - (consecutiveDigitsCount * 2);
            AddDetailsRow(lettersCount++, "Consecutive Numbers", "Flat", "-(n*2)", consecutiveDigitsCount, -(consecutiveDigitsCount * 2), details);

            // Check for sequential alpha strings
            rating = rating - (consecutiveLettersCount * 3);
            AddDetailsRow(lettersCount++, "Sequential Letters (3+)", "Flat", "-(n*3)", consecutiveLettersCount, -(consecutiveLettersCount * 3), details);

            // Check for sequential numeric strings
            rating = rating - (consecutiveNumbersCount * 3);
            AddDetailsRow(lettersCount++, "Sequential Numbers (3+)", "Flat", "-(n*3)", consecutiveNumbersCount, -(consecutiveNumbersCount * 3), details);
            #endregion
            #region determine complexity based on overall score

            // Passing needs at least three of the five character classes, the minimum length, and
            // no user name inside the password; the numeric rating plays no part.
            var strength = (rateCount >= 3);

            strength &= (password.Length >= minCharacters);
            strength &= ((userName == null) || (!password.ToLowerInvariant().Contains(userName.ToLowerInvariant())));

            previousRow[4] = strength ? 1 : 0;

            // A rating above 100 becomes 100, and a failing password is held to at most 10.
            // Otherwise a negative rating becomes 0; a failing password with a negative rating
            // also takes that branch. The result therefore always lies within 0 to 100.
            if (rating > 100)
            {
                rating = 100;
            }

            if (strength == false && (rating > 10))
            {
                rating = 10;
            }
            else
            {
                if (rating < 0)
                {
                    rating = 0;
                }
            }

            // Bands of 20 points map the rating to a label; a failing password, capped at 10,
            // always lands in Very Weak.
            if ((rating >= 0) && (rating < 20))
            {
                description = "Very Weak";
            }
            else if ((rating >= 20) && (rating < 40))
            {
                description = "Weak";
            }
            else if ((rating >= 40) && (rating < 60))
            {
                description = "Good";
            }
            else if ((rating >= 60) && (rating < 80))
            {
                description = "Strong";
            }
            else if ((rating >= 80) && (rating <= 100))
            {
                description = "Very Strong";
            }

            // On the Score row, the Bonus column is reused for the final rating and the Rate
            // column for the label.
            previousRow[5] = rating;
            previousRow[3] = description;

            // Commits the edits to the Score row so it reads as Unchanged like the others.
            details.AcceptChanges();

            #endregion
            return details;
        }

        /// <summary>
        /// Copies the SecureString through an unmanaged BSTR into a char array of the same length.
        /// The finally block zeroes and frees the BSTR even if copying throws. The returned string
        /// is an ordinary managed string that stays in memory until collected.
        /// </summary>
        private static string ConvertToString(SecureString securePassword)
        {
            var intPtr = IntPtr.Zero;
            try
            {
                intPtr = Marshal.SecureStringToBSTR(securePassword);
                var charArray = new char[securePassword.Length];
                Marshal.Copy(intPtr, charArray, 0, securePassword.Length);
                return new string(charArray);
            }
            finally
            {
                if (intPtr != IntPtr.Zero)
                    Marshal.ZeroFreeBSTR(intPtr);
            }
        }

        /// <summary>
        /// The column order here is the index order that AddDetailsRow writes and GetPasswordScore
        /// reads (4 = Count, 5 = Bonus), so reordering columns changes what the overloads return.
        /// </summary>
        private static DataTable CreateDetailsTable()
        {
            var tblDetails = new DataTable("PasswordDetails");

            tblDetails.Columns.Add(new DataColumn("Level", typeof(int)));
            tblDetails.Columns.Add(new DataColumn("Description", typeof(string)));
            tblDetails.Columns.Add(new DataColumn("Type", typeof(string)));
            tblDetails.Columns.Add(new DataColumn("Rate", typeof(string)));
            tblDetails.Columns.Add(new DataColumn("Count", typeof(int)));
            tblDetails.Columns.Add(new DataColumn("Bonus", typeof(int)));

            return tblDetails;
        }

        /// <summary>
        /// Builds the reversed string by prepending each character, so "abc" gives "cba".
        /// </summary>
        private static string Reverse(string str)
        {
            var reverseOfString = "";
            var chars = str;
            for (int i = 0; i < chars.Length; i++)
            {
                reverseOfString = chars[i] + reverseOfString;
            }
            return reverseOfString;
        }
    }
}
