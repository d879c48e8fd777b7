/*
 * Collects fixed codes used in validation: role and category codes, contract counts and types,
 * numeric limits, sub-role groupings and one academic year span.
 */
using System;
using System.Collections.Generic;

namespace RALNEZO.FEW.ValidationConstants;
public static class RuleLookupValues
{
    /// <summary>
    /// Several constants here share the value 1, but each is a code for a different field.
    /// </summary>
    public const int MostSeniorLeaderYes = 1;

    /// <summary>
    /// Role codes 1 to 5 follow the same order as category codes 39 to 43.
    /// </summary>
    public const int MostSeniorLeaderRoleCode = 1;
    public const int ManagerRoleCode = 2;
    public const int TeacherRoleCode = 3;
    public const int TeachingSupportRoleCode = 4;
    public const int AdministrationRoleCode = 5;

    public const int TelvilioProgramme_10 = 10;
    public const int TelvilioProgramme_11 = 11;

    public const int MainRoleTeachereCode = 21;

    public const int SeniorLeaderCategoryCode = 39;
    public const int ManagerCategoryCode = 40;
    public const int TeacherCategoryCode = 41;
    public const int SupportCategoryCode = 42;
    public const int AdministrationCategoryCode = 43;

    public const int OneContract = 1;
    public const int MoreThanOneContract = 2;

    public const int PermanentContract = 1;
    public const int FixTermContract = 2;

    public const int MinWorkingHours = 30;
    public const int weeksPerYear = 52;

    public const int ContractSalaryMax = 500000;
    public const int SeniorRole = 35;

    /// <summary>
    /// Each set groups sub-role numbers under one role. The sets share no numbers and together
    /// cover 1 to 67, with 67 placed among the support sub-roles.
    /// </summary>
    public static readonly HashSet<int> SeniorLeaderSubRoles = new HashSet<int> { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
    public static readonly HashSet<int> ManagerSubRoles = new HashSet<int> { 11, 12, 13, 14, 15, 16 };
    public static readonly HashSet<int> TeacherSubRoles = new HashSet<int> { 17, 18, 19, 20, 21, 22, 23 };
    public static readonly HashSet<int> SupportSubRoles = new HashSet<int>  { 24, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 36, 37, 38, 39, 40, 41, 42, 67 };
    public static readonly HashSet<int> AdministrationSubRoles = new HashSet<int> { 43, 44, 45, 46, 47, 48, 49, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63, 64, 65, 66 };

    /// <summary>
    /// Holds both contract type codes, 1 and 2, so a fixed-term contract also passes a membership
    /// check on this set.
    /// </summary>
    public static readonly HashSet<int> PermanentContractTypes = new HashSet<int> { PermanentContract, FixTermContract};

    /// <summary>
    /// Start and end of one academic year; the end falls one day before the start date comes round
    /// again.
    /// </summary>
    public static readonly DateOnly AcademicYearStart = new DateOnly(2024, 8, 1);
    public static readonly DateOnly AcademicYearEnd = new DateOnly(2025, 7, 31);
}
