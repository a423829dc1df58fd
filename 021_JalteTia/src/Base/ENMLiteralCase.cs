/*
 * Letter case options numbered from one, so zero is not a defined member.
 */
namespace JalteTia.Base
{
    public enum ENMLiteralCase { UpperCase = 1, LowerCase = 2, MixedCase = 3 }
}
