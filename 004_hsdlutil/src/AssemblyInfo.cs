using System.Reflection;
using System.Runtime.InteropServices;

// アセンブリに関する一般情報は以下に似た属性セットを介して制御されます。 
// アセンブリに関連付けられた情報を変更するには、
// これらの属性値を変更してください。
[assembly: AssemblyTitle("QD81DL96パネルユーティリティ")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Example Devices Co.")]
[assembly: AssemblyProduct("QD81DL96パネルユーティリティ")]
[assembly: AssemblyCopyright("Copyright (C) Example Devices Co.")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

// ComVisible を false に設定すると、そのアセンブリ内の型は COM コンポーネントから 
// 参照不可能になります。COM からこのアセンブリ内の型にアクセスする必要がある場合は、
// その型の ComVisible 属性を true に設定してください。
[assembly: ComVisible(false)]

//Assemblyにハードエラーを出力するときにエラー解析データベースのファイルパスを記録する
[assembly: AssemblyProcessInfo(@"hsdl\hsdlutil\analyzeinfo\")]
