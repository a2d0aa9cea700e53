using System.Reflection;
using System.Runtime.CompilerServices;

// アセンブリに関する一般情報は以下の属性セットをとおして制御されます。
// アセンブリに関連付けられている情報を変更するには、
// これらの属性値を変更してください。
[assembly: AssemblyCompany("Example Vendor Ltd.")]
[assembly: AssemblyProduct("Q64DLMMT_InitParamEditTool")]
[assembly: AssemblyCopyright("© 2011-2015 Example Vendor Ltd. All Rights Reserved.\r\nThis product contains software that was created using software " +
    "modules of Sample Partner A Ltd., Sample Partner B Inc., Sample Partner C Ltd." +
    " and Sample Partner D Inc.")]

[assembly: AssemblyVersion("1.9.1.2")]
[assembly: AssemblyFileVersion("1.9.1.2")]
