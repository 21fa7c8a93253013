namespace WaveDiagnosticTool
{
    public class Program
    {
        public static void Main(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Services.AddRazorComponents().AddInteractiveServerComponents();
            Startup.ConfigureServices(builder.Services);

            // The port is read before MainService starts; a file that can't be read is replaced by
            // MainService with a new one, which holds the default port.
            string webPort;
            try
            {
                webPort = new SettingsEngine.Settings(Startup.applicationName, false).GetAllSettings().Setting.WebPort;
            }
            catch (InvalidDataException)
            {
                webPort = new SettingsEngine.Settings.Setting().WebPort;
            }
            builder.WebHost.UseUrls("http://*:" + webPort);
            builder.WebHost.UseStaticWebAssets();

            var app = builder.Build();
            app.MapStaticAssets();
            app.UseAntiforgery();
            app.MapRazorComponents<App>().AddInteractiveServerRenderMode();
            app.Run();
        }
    }
}
