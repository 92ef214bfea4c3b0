/*
 * When the window loads, it fetches the manifest, binds it for display, then syncs the listed
 * files into the app's base directory and shows how many were downloaded.
 */
using System;
using System.Windows;

namespace VellaRex;

public partial class MainWindow : Window
{
    private const string ManifestUrl = "http://localhost:8080/manifest.json";

    public MainWindow()
    {
        InitializeComponent();
        Loaded += async (_, _) =>
        {
            var manifest = await Updater.LoadManifest(ManifestUrl);
            DataContext = manifest;
            Status.Text = $"{await Updater.Update(manifest!, ManifestUrl, AppContext.BaseDirectory)} files updated";
        };
    }
}
