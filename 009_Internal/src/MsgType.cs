/*
 * Defines five log severities as the only instances of a class with a private constructor, so
 * reference comparison tells them apart. toInt ranks them 1 to 5 for Logger's threshold check.
 */
#pragma warning disable 1591
public class MsgType
{
    private MsgType() { }
	
	public static readonly MsgType Debug = new MsgType();
    public static readonly MsgType Info = new MsgType();
    public static readonly MsgType Warn = new MsgType();
    public static readonly MsgType Error = new MsgType();
    public static readonly MsgType Fatal = new MsgType();
	
    public int toInt()
    {
        if(this == Debug) return 1;
        else if(this == Info) return 2;
        else if(this == Warn) return 3;
        else if(this == Error) return 4;
        else if(this == Fatal) return 5;
        return 0;
    }
	
    public string toString()
    {
        // Every label is five characters wide, so the log prefix columns stay aligned.
        if(this == Debug) return "debug";
        else if(this == Info) return "info ";
        else if(this == Warn) return "WARN ";
        else if(this == Error) return "ERROR";
        else if(this == Fatal) return "FATAL";
        return "Unknown message type";
    }

    public static MsgType fromInt(int i)
    {
        switch(i)
        {
            case 1: return Debug;
            case 2: return Info;
            case 3: return Warn;
            case 4: return Error;
            case 5: return Fatal;
        }
        // Any number outside 1 to 5 maps to Fatal, which ranks high enough to pass every Level
        // check.
        return Fatal;
    }
}
