/*
 * Declares a five-member enum; NONE comes first, so it is the default (zero) value.
 */
using UnityEngine;

public enum ValueRange{
    NONE,
    PERFECT,
    LUCKY,
    CLOSE,
    TOO_BAD,
}
