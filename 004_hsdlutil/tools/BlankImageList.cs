// Prints (to tools/blank-imagelist-N.b64, via stdout) the base64 of a serialized ImageListStreamer with N blank 16x16 images (Mono's streamer needs its fields filled)
using System; using System.Drawing; using System.IO; using System.Windows.Forms; using System.Runtime.Serialization.Formatters.Binary; using System.Reflection;
// build and run: mcs -r:System.Windows.Forms -r:System.Drawing BlankImageList.cs && xvfb-run -a mono BlankImageList.exe 14 > blank-imagelist-14.b64
class BlankImageList { static void Main(string[] a) {
  int n = int.Parse(a[0]); var il = new ImageList(); il.ImageSize = new Size(16, 16);
  var imgs = new Image[n];
  for (int i = 0; i < n; i++) { var b = new Bitmap(16, 16); using (var g = Graphics.FromImage(b)) { g.Clear(Color.FromArgb(224,224,224)); g.DrawRectangle(Pens.Gray, 0, 0, 15, 15); } imgs[i] = b; il.Images.Add(b); }
  var s = il.ImageStream; var t = s.GetType(); var F = BindingFlags.NonPublic|BindingFlags.Instance;
  if (t.GetField("images", F) != null) { t.GetField("images", F).SetValue(s, imgs); t.GetField("image_size", F).SetValue(s, new Size(16, 16)); t.GetField("back_color", F).SetValue(s, Color.Transparent); }
  var ms = new MemoryStream(); new BinaryFormatter().Serialize(ms, s); Console.WriteLine(Convert.ToBase64String(ms.ToArray())); } }
