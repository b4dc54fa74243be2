/*
 * Declares CalcSHA1, a class with no fields or methods, alongside Unity and cryptography imports.
 */
using UnityEngine;
using System.Security.Cryptography;

public class CalcSHA1
{
}
