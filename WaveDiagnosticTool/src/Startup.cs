using Radzen;
using WaveDiagnosticTool.Services;

namespace WaveDiagnosticTool
{
    public class Startup
    {
        /// <summary>
        /// Names the settings file of this program.
        /// </summary>
        public static string applicationName = "WaveDiagnosticTool";

        /// <summary>
        /// The services the pages and layouts inject, and the monitoring service.
        /// </summary>
        public static void ConfigureServices(IServiceCollection services)
        {
            services.AddRadzenComponents();
            services.AddScoped<Data.LoginState>();
            services.AddHostedService<MainService>();
        }
    }
}
