/*
 * Runs the app end to end through RunningApp, one fact per job a user does. Each fact taps labels,
 * types into fields and answers dialogs, then checks two plain strings: the screen text that Tap,
 * Calculate, Back and Render return, and the Dialogs log of alerts, toasts, confirms and browser
 * lines. Each fact starts its own RunningApp in a using block. The first fact reopens the folder
 * of one run in a second RunningApp to check what survives a restart. OpenFromMenu, CreateProfile
 * and AssertPart bundle the drawer, the profile form and the results sub-pages.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using Numerology.Constants;
using Xunit;

namespace Numerology.Tests
{
    /// <summary>
    /// Each job of the app, run through App on the phone stand-in as a person runs it.
    /// </summary>
    public class AppJobsTests
    {
        /// <summary>
        /// The drawer's icon buttons show on screen as these code point texts, so they are tapped
        /// by them; the first fact shows the first opens the drawer and the second closes it.
        /// </summary>
        const string MenuIcon = "<U+F035C>";
        const string CloseMenuIcon = "<U+F004D>";

        /// <summary>
        /// Returns the screen after the entry is tapped, not the drawer screen.
        /// </summary>
        static string OpenFromMenu(RunningApp app, string entry)
        {
            app.Tap(MenuIcon);
            return app.Tap(entry);
        }

        /// <summary>
        /// Callers tap start-page buttons next, so the submit must land back on the start page, as
        /// the second fact checks.
        /// </summary>
        static void CreateProfile(RunningApp app, string name, string day, string month, string year)
        {
            app.Tap("Profİl Oluştur");
            app.Calculate("Profİl Oluştur / Güncelle", name, day, month, year);
        }

        [Fact]
        public void StartShowsStartPageTheHelpOnceTheDrawerAndKeepsThePushToken()
        {
            // Declared outside the using so that the second run can reopen the same storage.
            string folder;
            using (var app = new RunningApp())
            {
                folder = app.Folder;
                string screen = app.Render();
                Assert.StartsWith("== StartPage ==", screen);
                Assert.Contains("(Profİl Oluştur)", screen);
                Assert.Contains("(ANALİZ YAP)", screen);
                Assert.DoesNotContain("Kayıtlı Analizler", screen);
                Assert.Contains("[alert] Bilgilendirme: Numeroloji hakkında bilgi almak için", app.Dialogs);

                screen = app.Tap(MenuIcon);
                Assert.Contains("Kayıtlı Analizler", screen);
                Assert.Contains("Numeroloji Nedir", screen);
                Assert.Contains("Hakkında", screen);
                Assert.DoesNotContain("Profilimi Düzenle", screen);

                Assert.DoesNotContain("Kayıtlı Analizler", app.Tap(CloseMenuIcon));

                string storage = Path.Combine(folder, "secure-storage.json");
                // The token may be stored after startup, so this polls for up to 5000 ms until the
                // key appears in the JSON file that SecureStorage keeps under the run's folder.
                Assert.True(SpinWait.SpinUntil(() => File.ReadAllText(storage).Contains("NOTIFICATIONTOKEN"), 5000));
            }
            // Same folder, so the info alert must not come back on a second start.
            using (var app = new RunningApp(folder))
            {
                Assert.StartsWith("== StartPage ==", app.Render());
                Assert.DoesNotContain("Bilgilendirme", app.Dialogs);
            }
        }

        [Fact]
        public void ProfileShowsTodaysNumbersOnStartPageAndIsReplacedWhenMadeAgain()
        {
            using var app = new RunningApp();
            app.Tap("Profİl Oluştur");
            app.Type("Kızlık Soyadınız", "Yılmaz");
            app.Calculate("Profİl Oluştur / Güncelle", "Ayşe Demir", "5", "3", "1990");

            // The expected numbers come from the app's own StaticMethods, chained year to month to
            // day, because they depend on today's date and can't be fixed in the test.
            int personalYear = StaticMethods.GetPersonalYear(new DateTime(1990, 3, 5));
            int personalMonth = StaticMethods.GetPersonalMonth(personalYear);
            int personalDay = StaticMethods.GetPersonalDay(personalMonth);
            int universalYear = StaticMethods.GetUniversalYear();
            string screen = app.Render();
            Assert.StartsWith("== StartPage ==", screen);
            Assert.Contains($"Kişisel Gün Sayınız: {personalDay}", screen);
            Assert.Contains($"Kişisel Ay Sayınız: {personalMonth}", screen);
            Assert.Contains($"Kişisel Yıl Sayınız: {personalYear}", screen);
            Assert.Contains($"UniversalYearMean / {universalYear}", screen);
            Assert.Contains("(ANALİZİMİ Göster)", screen);
            Assert.DoesNotContain("(Profİl Oluştur)", screen);

            // The meaning text names both its category and key, so matching both proves which
            // meaning the tapped number fetched.
            Assert.Contains($"PersonalDayMean kategorisinde {personalDay} anahtarı.", app.Tap("Kişisel Gün Sayınız"));
            Assert.Contains($"UniversalYearMean kategorisinde {universalYear} anahtarı.", app.Tap("UniversalYearMean"));
            Assert.Contains("\"PersonName\": \"Ayşe Demir\"", File.ReadAllText(Path.Combine(app.Folder, "firebase-database.json")));

            // The edit form is filled from the saved profile, maiden surname included.
            screen = OpenFromMenu(app, "Profilimi Düzenle");
            Assert.Contains("İsminizi Soyadınızla Beraber Giriniz: Ayşe Demir", screen);
            Assert.Contains("Gün: 5", screen);
            Assert.Contains("Ay: 3", screen);
            Assert.Contains("Yıl: 1990", screen);
            Assert.Contains("Kızlık Soyadınız: Yılmaz", screen);

            // A new name and a cleared maiden surname replace the old profile and its surname.
            app.Type("Kızlık Soyadınız", "");
            app.Calculate("Profİl Oluştur / Güncelle", "Ayşe Kaya", "6", "4", "1991");
            screen = OpenFromMenu(app, "Kayıtlı Analizler");
            Assert.DoesNotContain("Ayşe Demir", screen);
            // Exactly one entry for the new name and none for the old shows the remade profile
            // replaced its analysis rather than adding one.
            Assert.Single(Regex.Matches(screen, "Ayşe Kaya"));
            // The date is shown as dd/MM/yyyy with zero padding: 6, 4, 1991 gives 06/04/1991.
            Assert.Contains("Doğum Tarihi: 06/04/1991", app.Tap("Ayşe Kaya"));
            // The first Back leaves the analysis, the second leaves the saved list.
            app.Back();
            app.Back();
            // The cleared surname renders as the label with nothing after it.
            Assert.Contains("Kızlık Soyadınız: \n", OpenFromMenu(app, "Profilimi Düzenle"));
        }

        [Fact]
        public void AnalysisShowsEveryResultsPart()
        {
            using var app = new RunningApp();
            // Before a calculation the results button is shown disabled.
            Assert.Contains("(Sonuçları Gör) (disabled)", app.Tap("ANALİZ YAP"));
            string screen = app.Calculate("Hesapla", "Ayşe Demir", "5", "3", "1990");
            Assert.DoesNotContain("(disabled)", screen);
            Assert.Contains("(Analİzİ Kaydet)", screen);

            screen = app.Tap("Sonuçları Gör");
            Assert.Contains("Ad Soyad: Ayşe Demir", screen);
            Assert.Contains("Doğum Tarihi: 05/03/1990", screen);
            Assert.DoesNotContain("Analİzİ Sİl", screen);

            // Vowels A E E I = 20 -> 2, consonants Y Ş D M R = 25 -> 7, all 45 -> 9; life goal 9.
            AssertPart(app, "Harf Analizi ve Ruh Güdüsü", "İsminizin İlk Harfi: A", "Letter Means kategorisinde A anahtarı.",
                "Tekil Harflerinizin Sayısı: 2", "Çoğul Harflerinizin Sayısı: 5", "Bütüncül Harflerinizin Sayısı: 2",
                "OddMultipleAllLetters Means kategorisinde Multiple anahtarı.", "Ruh Güdünüz / Ana Kulvar Sayınız: 2", "SoulInstincts Means / 2");
            AssertPart(app, "Hareketsiz Benlik ve Kader Sayısı", "Yan Kulvar Sayınız: 7", "UnseenPersonality Means kategorisinde 7",
                "Kader Sayınız / Fondaki Kulvar Sayınız: 9", "FateNumber Means kategorisinde 9");
            // 2.Çakra is 0x and in the karmic list while 1, 4 and 9 have 2x and are absent; each X
            // line is one energy bar.
            AssertPart(app, "Genel Çakra Analizi", "1.Çakra 2x", "2.Çakra 0x", "4.Çakra 2x", "9.Çakra 2x",
                "Toplam Enerji: \n\nXX\n", "Toplam Enerji: \n\nXXXXX\n", "Karmik Çakralarınız: 2 - 3 - 6 - 8");
            AssertPart(app, "Çakralar Detaylı Analiz", "1. Çakra / Kök Çakra", "1ChakraMean kategorisinde Definition",
                "1 .Çakrada 2 Birim Enerjiye Sahipsiniz", "[9] 9. Çakra / Astral Beden", "9ChakraMean kategorisinde 2 anahtarı.");
            string balance = AssertPart(app, "Çakra Dengeleme", "[1] ChakraBalancing / 2", "[4] ChakraBalancing / 8");
            // Checked so that a balancing entry that should not be there fails the test.
            Assert.DoesNotContain("[5]", balance);
            // Pin code numbers: day 5, month 3, and year 1+9+9+0 = 19 -> 1+9 = 10 -> 1.
            AssertPart(app, "Doğum Tarihi Analizi", "Doğum Günü Sayınız: 5", "BirthDay Mean kategorisinde 5",
                "PinCodeFirstNumber Mean kategorisinde 5", "PinCodeSecondNumber Mean kategorisinde 3", "PinCodeThirdNumber Mean kategorisinde 1");
            // 9 equals 5 + 3 + 1, the three pin code numbers.
            AssertPart(app, "Hayat Amacı Sayısı ve Aura Taban Rengi", "Hayat Amacı Sayınız: 9", "LifeGoalNumber Mean / 9", "AuraColorMean kategorisinde 9");
            AssertPart(app, "Fırsat-Yetenek-Motivasyon Uyumu", "HarmonyOfLifeGoalAndSoul Mean kategorisinde Freeze",
                "HarmonyOfLifeGoalAndFate Mean kategorisinde Neutral", "HarmonyOfFateAndSoul Mean kategorisinde Freeze");
            // The expected values fit sums of the date's reduced parts 5, 3 and 1: peaks 5+3 = 8,
            // 5+1 = 6, 8+6 = 14 -> 5 and 3+1 = 4; challenges 5-3 = 2, 5-1 = 4 and 3-1 = 2; the
            // first period ends at 36 - 9 = 27.
            AssertPart(app, "Zirve ve Mücadele 1. Bölüm", "1.Zirve/Mücadele Dönemi: 0-27 yaş", "1. Zirve Sayınız: 8",
                "1. Mücadele Sayınız: 2", "2.Zirve/Mücadele Dönemi: 28-36 yaş", "2. Zirve Sayınız: 6", "FightNumber Mean / 4");
            AssertPart(app, "Zirve ve Mücadele 2. Bölüm", "3.Zirve/Mücadele Dönemi: 37-45 yaş", "3. Zirve Sayınız: 5",
                "4.Zirve/Mücadele Dönemi: 46+ yaş", "4. Zirve Sayınız: 4", "4. Mücadele Sayınız: 2");
            // The cycle numbers are the month 3, the day 5 and the reduced year 1.
            AssertPart(app, "Büyük Yaşam Döngüleri", "Gençlik Dönemi: 0-27 yaş", "Erişkinlik Dönemi: 28-54 yaş", "Bilgelik Dönemi: 55+ yaş",
                "Gençlik Döneminiz: 3", "Erişkinlik Döneminiz: 5", "Bilgelik Döneminiz: 1", "PeriodNumber Mean kategorisinde 1");
        }

        /// <summary>
        /// Opens a part from the results, checks what it shows and goes back.
        /// </summary>
        static string AssertPart(RunningApp app, string button, params string[] texts)
        {
            string screen = app.Tap(button);
            foreach (string text in texts)
            {
                Assert.Contains(text, screen);
            }
            // Back must return to the results list, or the next part's tap would miss its button.
            Assert.StartsWith("== Analiz Sonuçları ==", app.Back());
            return screen;
        }

        [Fact]
        public void BadInputOrANoComputesNothing()
        {
            using var app = new RunningApp();
            app.Tap("ANALİZ YAP");

            app.Calculate("Hesapla", "", "5", "3", "1990");
            Assert.Contains("[toast] İsim alanı ve doğum tarihi geçerli formatta değil.", app.Dialogs);
            // The count of 2 shows each rejected try raises its own toast.
            app.Calculate("Hesapla", "Ayşe Demir", "5", "13", "1990");
            Assert.Equal(2, Regex.Matches(app.Dialogs, "İsim alanı ve doğum tarihi geçerli formatta değil").Count);
            // Day and month are each in range but 31 February is not a real date, so this toast
            // differs.
            app.Calculate("Hesapla", "Ayşe Demir", "31", "2", "1990");
            Assert.Contains("[toast] Lütfen gerçerli bir tarih giriniz..", app.Dialogs);
            // The sixth argument answers the confirm dialog with no; the confirm text shows the
            // date padded.
            string screen = app.Calculate("Hesapla", "Ayşe Demir", "5", "3", "1990", "Hayır");
            Assert.Contains("[confirm] Onayla: Adınızı 'Ayşe Demir' olarak, doğum tarihinizi '05/03/1990' olarak girdiniz.", app.Dialogs);

            Assert.Contains("(Sonuçları Gör) (disabled)", screen);
            // No processing message and a still disabled button show nothing was computed.
            Assert.DoesNotContain("Bilgileriniz İşleniyor", app.Dialogs);
        }

        [Fact]
        public void SavedAnalysisIsListedOpenedAndDeleted()
        {
            using var app = new RunningApp();
            CreateProfile(app, "Ayşe Demir", "5", "3", "1990");
            app.Tap("ANALİZ YAP");
            app.Calculate("Hesapla", "Ali Kaya", "11", "11", "1985");
            app.Tap("Analİzİ Kaydet");
            // Saved twice, yet the list below must hold a single entry.
            app.Tap("Analİzİ Kaydet");
            Assert.Contains("[toast] Analiz kaydedildi.", app.Dialogs);
            app.Back();

            string screen = OpenFromMenu(app, "Kayıtlı Analizler");
            Assert.Single(Regex.Matches(screen, "Ali Kaya"));
            Assert.Contains("Ayşe Demir", screen);

            // The profile's own analysis can't be deleted from here.
            Assert.DoesNotContain("Analİzİ Sİl", app.Tap("Ayşe Demir"));
            app.Back();
            screen = app.Tap("Ali Kaya");
            Assert.Contains("Ad Soyad: Ali Kaya", screen);
            Assert.Contains("Doğum Tarihi: 11/11/1985", screen);

            // Deleting returns to the saved list, which keeps the profile entry.
            screen = app.Tap("Analİzİ Sİl");
            Assert.Contains("[toast] Analiz silindi.", app.Dialogs);
            Assert.StartsWith("== Kayıtlı Analizler ==", screen);
            Assert.DoesNotContain("Ali Kaya", screen);
            Assert.Contains("Ayşe Demir", screen);
        }

        [Fact]
        public void MyAnalysisOpensTheResultsOfTheProfile()
        {
            using var app = new RunningApp();
            CreateProfile(app, "Ayşe Demir", "5", "3", "1990");

            string screen = app.Tap("ANALİZİMİ Göster");
            Assert.StartsWith("== Analiz Sonuçları ==", screen);
            Assert.Contains("Ad Soyad: Ayşe Demir", screen);
            // Same input as the analysis fact, so the same soul number 2.
            Assert.Contains("Ruh Güdünüz / Ana Kulvar Sayınız: 2", app.Tap("Harf Analizi ve Ruh Güdüsü"));
        }

        [Fact]
        public void AboutShowsTheVersionAndOpensBothLinks()
        {
            using var app = new RunningApp();
            string screen = OpenFromMenu(app, "Hakkında");
            Assert.StartsWith("== Uygulama Hakkında ==", screen);
            Assert.Matches(@"Versiyon: \d+\.\d+", screen);

            app.Tap("buradan");
            app.Tap("@exampleaccount");
            // Each tapped link adds one "[browser]" line to Dialogs.
            Assert.Contains("[browser] https://play.google.com/store/apps/details?id=com.example.numerology", app.Dialogs);
            Assert.Contains("[browser] https://www.instagram.com/exampleaccount/", app.Dialogs);
        }

        [Fact]
        public void NumerologyInfoShowsItsText()
        {
            using var app = new RunningApp();
            string screen = OpenFromMenu(app, "Numeroloji Nedir");
            Assert.StartsWith("== Numeroloji Nedir? ==", screen);
            Assert.Contains("Numeroloji, evrendeki her şeyin sayısal bir değeri olduğunu", screen);
        }
    }
}
