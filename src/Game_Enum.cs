/// <summary>
/// Declares client error and tip codes. Values count up implicitly after the explicit members, so
/// ConfirmPasswordError is 10.
/// </summary>
public enum CLIENT_ERROR
{
    None = 0,
    LoginDisConnect = 1,
    GameDisConnect,
    UserNameEmpty,
    PasswordEmpty,
    ConfirmPasswordEmpty,
    UserNameLengthError,
    PasswordLengthError,
    UserNameFormatError,
    PasswordFormatError,
    ConfirmPasswordError,
}

public enum CLIENT_TIP
{
    None = 0,
    LoginSuccess,
    ReConnect
}
