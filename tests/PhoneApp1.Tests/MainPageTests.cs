/*
 * Tests that launch the app through PhoneHost, then feed accelerometer readings and tap Save and
 * Read on MainPage, and check the text and list the page shows.
 */
using System;
using System.IO.IsolatedStorage;
using Microsoft.Devices.Sensors;
using PhoneAppSensorsLogging;
using Xunit;

public class MainPageTests
{
    IsolatedStorageFile storage = IsolatedStorageFile.GetUserStoreForApplication();
    App app;
    MainPage page;

    public MainPageTests()
    {
        // xUnit makes a new instance for each test, so every test starts from a fresh launch with
        // the readings file deleted.
        storage.DeleteFile("accelerometer.txt");
        app = PhoneHost.Start();
        page = (MainPage)app.RootFrame.Content;
    }

    [Fact]
    public void StartsOnMainPage()
    {
        Assert.NotNull(page);
        Assert.Same(app.RootFrame, app.RootVisual);
    }

    [Fact]
    public void ShowsEachReadingToOneDecimal()
    {
        Accelerometer.Feed(0.12, -0.5, -9.81);
        // Traced: 0.12 shows as 0.1 and -9.81 as -9.8.
        Assert.Equal("X:  0.1" + Environment.NewLine + "Y:  -0.5" + Environment.NewLine + "Z:  -9.8", page.textBlockAccelerometer.Text);
    }

    [Fact]
    public void ReadListsSavedReadingsOnceInOrder()
    {
        Accelerometer.Feed(1, 2, 3);
        page.buttonSave.Tap();
        Accelerometer.Feed(4, 5, 6);
        page.buttonSave.Tap();
        page.buttonRead.Tap();
        page.buttonRead.Tap();
        // Reading twice must still list each saved reading once, in save order.
        Assert.Equal(new object[] { "X: 1.0, Y: 2.0, Z: 3.0", "X: 4.0, Y: 5.0, Z: 6.0" }, page.listBoxSensorValues.Items);
    }

    [Fact]
    public void SaveAndReadDoNothingWithoutTheFile()
    {
        storage.DeleteFile("accelerometer.txt");
        page.buttonSave.Tap();
        page.buttonRead.Tap();
        Assert.Empty(page.listBoxSensorValues.Items);
    }
}
