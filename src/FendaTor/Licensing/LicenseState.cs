/*
 * Application-level license status, built either from a validated LicenseStateV2 or from a
 * failure, with flags for trial, expiry, blocking and warnings. The derived tier checks compare
 * case-insensitively, and all of them require IsValid and that the license is neither expired nor
 * blocked.
 */
using System;

namespace FendaTor.Licensing;

public sealed class LicenseState
{
    public bool IsValid { get; init; }
    public bool IsTrial { get; init; }
    public bool IsExpired { get; init; }
    public bool IsBlocked { get; init; }
    public bool HasWarning { get; init; }
    public string? WarningMessage { get; init; }
    public string? InvalidReason { get; init; }

    public string Tier { get; init; } = string.Empty;
    public DateTime? ExpiresAt { get; init; }
    public string? ClientToken { get; init; }

    /// <summary>
    /// True for a trial whatever the tier, or for tier "free" in any letter case, for example
    /// "FREE".
    /// </summary>
    public bool IsFree
        => IsValid &&
           !IsExpired &&
           !IsBlocked &&
           (IsTrial || string.Equals(Tier, "free", StringComparison.OrdinalIgnoreCase));

    public bool IsPro
        => IsValid &&
           !IsExpired &&
           !IsBlocked &&
           string.Equals(Tier, "pro", StringComparison.OrdinalIgnoreCase);

    public bool HasFullLimits => IsFree || IsPro;

    /// <summary>
    /// InvalidReason is left null here, as it is in Tampered.
    /// </summary>
    public static LicenseState None() => new()
    {
        IsValid = false,
        IsTrial = false,
        IsExpired = false,
        IsBlocked = false,
        HasWarning = false,
        WarningMessage = null,
        Tier = string.Empty,
        ExpiresAt = null,
        ClientToken = null
    };

    /// <summary>
    /// Never sets IsTrial, so IsFree depends on the tier alone. A null ExpiresAtUtc stays null,
    /// meaning there is no expiry date.
    /// </summary>
    public static LicenseState Valid(LicenseStateV2 state) => new()
    {
        IsValid = true,
        IsTrial = false,
        IsExpired = false,
        IsBlocked = false,
        HasWarning = false,
        WarningMessage = null,
        InvalidReason = null,
        Tier = state.Tier,
        ExpiresAt = state.ExpiresAtUtc?.UtcDateTime,
        ClientToken = state.ClientToken
    };

    public static LicenseState Invalid(string message) => new()
    {
        IsValid = false,
        IsTrial = false,
        IsExpired = false,
        IsBlocked = false,
        HasWarning = false,
        WarningMessage = null,
        InvalidReason = message,
        Tier = string.Empty,
        ExpiresAt = null,
        ClientToken = null
    };

    /// <summary>
    /// IsValid is false and IsBlocked is true, so IsFree, IsPro and HasFullLimits are all false.
    /// The message is kept as WarningMessage rather than InvalidReason.
    /// </summary>
    public static LicenseState Tampered(string message) => new()
    {
        IsValid = false,
        IsTrial = false,
        IsExpired = false,
        IsBlocked = true,
        HasWarning = true,
        WarningMessage = message,
        Tier = string.Empty,
        ExpiresAt = null,
        ClientToken = null
    };
}
