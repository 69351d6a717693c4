namespace RaldaZa.QD2013.QDBusiness.文件调整.Derived_WjtzXm
{
    // 综合文件调整（ZhWjtzXm）与 WjtzHelper 按 Model 建立的各类调整项目。没有文件写出它们各自的
    // 调整，执行时按基类 WjtzXm 处理（与 WjtzHelper 找不到类型时建立的 WjtzXm 相同）。

    // Model: dj
    public class DjWjtzXm : WjtzXm { }

    // Model: djjc
    public class DjJcWjtzXm : WjtzXm { }

    // Model: cs
    public class CancelDeWjtzXm : WjtzXm { }

    // Model: jx
    public class JxythWjtzXm : WjtzXm { }

    // Model: fy、fyde、fytz
    public class FyDeWjtzXm : WjtzXm { }

    // Model: cszs
    public class CsXmWjtzXm : WjtzXm { }

    // Model: zb
    public class ClZzslWjtzXm : WjtzXm { }

    // Model: hl
    public class ClHlWjtzXm : WjtzXm { }

    // Model: rgf
    public class RgfXsWjtzXm : WjtzXm { }

    // Model: th
    public class HlThWjtzXm : WjtzXm { }

    // Model: dtj
    public class DjmbWjtzXm : WjtzXm { }
}
