// The JSON bodies HttpManager posts. LitJson writes each public field under its own name, e.g.
// new PositionBody<double, double>(lo, la) goes out as {"lo":121.5,"la":31.2}.

public class HelloWorldBody<T1, T2>
{
    /// <summary>
    /// id and content take whatever types the caller picks, and LitJson writes each by its runtime
    /// value, so a string id goes out quoted and an int id goes out bare.
    /// </summary>
    public T1 id;
    public T2 content;

    /// <summary>
    /// Both values are stored as given, and a null reference argument ends up as null in the field.
    /// </summary>
    public HelloWorldBody(T1 id, T2 content)
    {
        this.id = id;
        this.content = content;
    }
}

/// <summary>
/// All four fields must be passed to the constructor, and an argument given as null stays null in
/// the body.
/// </summary>
public class VerifyCodeBody<T1, T2, T3, T4>
{
    public T1 account;
    public T2 userId;
    public T3 phoneType;
    public T4 publisher;

    public VerifyCodeBody(T1 account, T2 userId, T3 phoneType, T4 publisher)
    {
        this.account = account;
        this.userId = userId;
        this.phoneType = phoneType;
        this.publisher = publisher;
    }
}

public class PositionBody<T1, T2>
{
    public T1 lo;
    public T2 la;

    public PositionBody(T1 lo, T2 la)
    {
        this.lo = lo;
        this.la = la;
    }
}

public class MapRangeBody<T1, T2>
{
    /// <summary>
    /// blockId and regionIndex together pick one map range; BlockRowBody sends the same pair with a
    /// direction added between them.
    /// </summary>
    public T1 blockId;
    public T2 regionIndex;

    public MapRangeBody(T1 blockId, T2 regionIndex)
    {
        this.blockId = blockId;
        this.regionIndex = regionIndex;
    }
}

// direction goes out as its MapDirection number.
public class BlockRowBody<T1, T2, T3>
{
    public T1 blockId;
    public T2 direction;
    public T3 regionIndex;

    public BlockRowBody(T1 blockId, T2 direction, T3 regionIndex)
    {
        this.blockId = blockId;
        this.direction = direction;
        this.regionIndex = regionIndex;
    }
}

public class LoginBody<T1, T2, T3, T4>
{
    /// <summary>
    /// serverIdx travels beside the credentials, so a single body carries both the account and the
    /// chosen server.
    /// </summary>
    public T1 account;
    public T2 password;
    public T3 serverIdx;
    public T4 publisher;

    public LoginBody(T1 account, T2 password, T3 serverIdx, T4 publisher)
    {
        this.account = account;
        this.password = password;
        this.serverIdx = serverIdx;
        this.publisher = publisher;
    }
}

// Sent as {}: the server makes a new anonymous user.
public class CreateUserBody
{
}

public class UpgradeBody<T1, T2, T3, T4, T5>
{
    /// <summary>
    /// Unlike LoginBody, this body also carries an existing userId and a verifyCode alongside the
    /// new account and password.
    /// </summary>
    public T1 userId;
    public T2 account;
    public T3 password;
    public T4 verifyCode;
    public T5 publisher;

    public UpgradeBody(T1 userId, T2 account, T3 password, T4 verifyCode, T5 publisher)
    {
        this.userId = userId;
        this.account = account;
        this.password = password;
        this.verifyCode = verifyCode;
        this.publisher = publisher;
    }
}
