/*
 * A fixed localisation table. Init fills an array of rows, and every lookup reads that one array.
 * Each row holds a key followed by Russian, English, German, French and Spanish text. A row can be
 * read three ways: by position through the int indexer, by key through a linear scan shared by the
 * string indexer and ContainsKey, or through a named property that returns a hard-coded slot.
 * Because those properties are bound to positions, the order of entries in Init must match their
 * indices exactly. Init must run before any read, since until then the array holds only nulls. A
 * nested enumerator walks the same array for foreach, and Random picks one row with Unity's
 * generator.
 */
namespace DataTypes
{
	/// <summary>
	/// Implements only the non-generic IEnumerable, so foreach over a SheetLang yields object and
	/// each item must be cast to Lang; ToArray and the two indexers give typed access instead. A
	/// new instance has no content: the field initializer makes 303 null slots, and only Init puts
	/// rows in them.
	/// </summary>
	public class SheetLang : System.Collections.IEnumerable
	{

		/// <summary>
		/// Assigns a newly built array to _rows rather than filling the existing one. Calling it a
		/// second time therefore drops the earlier rows, and any array a caller obtained from
		/// ToArray before that call keeps the old content. It must run before the indexers,
		/// ContainsKey, Random or any named property is used. Until then every slot is null:
		/// this["play"] would dereference a null row, and the property play would return null.
		/// </summary>
		public void Init()
		{
			// Entry order here is the contract for the named properties below: the entry at
			// position n, counting from 0, is what the property reading _rows[n] returns. For
			// example, the first entry is version at index 0, the eighth is play at index 7, and
			// the last is cannonball at index 302. Each Lang receives the key first, then the
			// texts in the column order that labels gives: ru, en, de, fr, es. Inserting or
			// removing an entry anywhere except the end shifts every later property onto a
			// different row unless those indices are renumbered. The list has 303 entries,
			// matching the field initializer, but Length follows this list once Init has run.
			// Texts are stored exactly as written, including embedded \n line breaks and leading
			// or trailing spaces.
			_rows = new Lang[]
			{
				new Lang("version", "0.4","0.4","0.4","0.4","0.4"),
				new Lang("watchad", "Реклама","Watch ad","Anschaffung der Anzeige","Regarder une annonce","Anuncio de reloj"),
				new Lang("noadspurchase", "Любая покупка убирает рекламу.","Any purchase removes the ads.","Jeder Kauf entfernt die Anzeigen.","Tout achat supprime les annonces.","Cualquier compra elimina los anuncios."),
				new Lang("watchadnotready", "Реклама не готова.","Ad is not ready. Please try again later or check your Internet connection.","Anzeige ist nicht bereit. Bitte versuchen Sie es später erneut oder überprüfen Sie Ihre Internetverbindung.","L'annonce n'est pas prête. Veuillez réessayer plus tard ou vérifier votre connexion Internet.","El anuncio no está listo. Por favor, intente nuevamente más tarde o revise su conexión a Internet."),
				new Lang("fullscreen", "На весь экран","Fullscreen","Vollbild","Plein écran","Pantalla completa"),
				new Lang("mainmenu", "Главное меню","Main menu","Hauptmenü","Menu principal","Menú principal"),
				new Lang("playgametoearnmore", "Продолжайте играть в игру чтобы зарабатывать монеты.","Keep playing the game to earn more gold coins. ","Spielen Sie weiter das Spiel, um mehr Goldmünzen zu verdienen.","Continuez à jouer au jeu pour gagner plus de pièces d'or.","Sigue jugando el juego para ganar más monedas de oro."),
				new Lang("play", "Играть","Play","Spielen","Jouer","Tocar"),
				new Lang("options", "Опции","Options","Optionen","Option","Opciones"),
				new Lang("quitgame", "Выход","Quit","Aufhören","Quitter","Renunciar"),
				new Lang("welcome", "Добро пожаловать:","Welcome:","Willkommen:","Bienvenue:","Bienvenidos:"),
				new Lang("clickhere", "Нажмите чтобы поменять.","Click here if it's not you.","Klicken Sie hier, wenn nicht Sie.","Cliquez ici si ce n'est pas vous.","Haga clic aquí si no es usted."),
				new Lang("profilenew", "Новый профиль","New profile","Neues Profil","Nouveau profile","Nuevo perfil"),
				new Lang("profilecreate", "Создать","New","Neu","Nouvelle","Nuevo"),
				new Lang("profiledelete", "Удалить","Delete","Löschen","Supprimer","Borrar"),
				new Lang("profileselect", "Выбрать","Select","Auswählen","Sélectionner","Seleccione"),
				new Lang("profileremove", "Удалить выбранный профиль?","Delete selected profile?","Das ausgewählte Profil löschen?","Supprimer le profil sélectionné?","Eliminar perfil seleccionado?"),
				new Lang("playername", "Игрок","Player","Spieler","Joueur","Jugador"),
				new Lang("nomore5profiles", "Вы не можете создать больше 5 профилей.","You cannot create more than 5 profiles.","Sie können nicht mehr als 5 Profile erstellen.","Vous ne pouvez pas créer plus de 5 profils.","No puedes crear más de 5 perfiles."),
				new Lang("profiles", "Профили","Profiles","Profile","Profils","Perfiles"),
				new Lang("versionheader", "Версия:","Version:","Ausführung:","Version:","Versión:"),
				new Lang("connectingtoserver", "Соединение с сервером...","Connecting to server...","Anschließen an den Server ...","Connexion au serveur...","Conectando con el servidor..."),
				new Lang("discount50", "скидка 70%!","70% off","70% Rabatt","70% de rabais","Paquete de inicio"),
				new Lang("com.rensato.mosplendid", "Отличное предложение!","Splendid deal!","Herrlicher Deal!","Splendide Deal!","Paquete de inicio"),
				new Lang("com.rensato.mostarterpack", "Стартовый набор","Starter pack","Anfänger Packet","Kit de départ","Paquete de inicio"),
				new Lang("com.rensato.mobasepack", "Базовый набор","Basic pack","Grundpackung","Pack de base","Paquete básico"),
				new Lang("com.rensato.mosuperpack", "Супер набор","Super pack","Superpackung","Super pack","Súper Pack"),
				new Lang("com.rensato.mohugepack", "Огромный набор","Huge pack","Riesige Packung","Énorme pack","Paquete enorme"),
				new Lang("moreoffers", "Больше предложений","More offers","Weitere Angebote","Plus d'offres","Más ofertas"),
				new Lang("com.rensato.mocoins5000", "Стартовый набор","Starter pack","Anfänger Packet","Kit de départ","Paquete de inicio"),
				new Lang("com.rensato.mocoins25000", "Базовый набор","Basic pack","Grundpackung","Pack de base","Paquete básico"),
				new Lang("moreenergy", "Еще энергии:","More energy:","Mehr Energie:","Plus d'énergie:","Más energía:"),
				new Lang("restoreenergy", "Восстановить","Restore","Wiederherstellen","Restaurer","Restaurar"),
				new Lang("morebomb", "Купить динамит:","Buy more dynamite:","Kaufen Sie mehr Dynamit:","Achetez plus de dynamite:","Comprar más dinamita:"),
				new Lang("morefertilizer", "Купить удобрения:","Buy more growth powder:","Mehr Wachstumspulver kaufen:","Acheter plus de poudre de croissance:","Comprar más dinamita:"),
				new Lang("com.rensato.mofert5", "+5 Мешков","+5 Bags","+5 Beutel","+5 sacs","1 dinamita"),
				new Lang("com.rensato.mofert10", "+10 Мешков","+10 Bags","+10 Taschen","+10 sacs","5 dinamita"),
				new Lang("com.rensato.mofert50", "+50 Мешков","+50 Bags","+50 Taschen","+50 sacs","25 dinamita"),
				new Lang("com.rensato.mobomb1", "+1 Динамит","+1 Dynamite","+1 Dynamit.","+1 Dynamite","1 dinamita"),
				new Lang("com.rensato.mobomb5", "+5 Динамита","+5 Dynamite ","+5 Dynamit","+5 Dynamite","5 dinamita"),
				new Lang("com.rensato.mobomb25", "+25 Динамита","+25 Dynamite ","+25 Dynamit","+25 Dynamite","25 dinamita"),
				new Lang("enemyturn", "Ход противника","Enemy's turn","Feind an der Reihe","Tour de l'ennemi","Turno del enemigo"),
				new Lang("yourturn", "Ваш ход","Your turn","Du bist dran","À ton tour","Tu turno"),
				new Lang("victory", "Победа","Victory!","Sieg!","La victoire!","¡Victoria!"),
				new Lang("quit", "Выйти из игры?","Quit the game?","Das Spiel verlassen?","Quitter le jeu?","¿Salir del juego?"),
				new Lang("desc", "Ваше фэнтэзи приключение начинается. \nБудьте героем и спасите королевство Эллея.  \nТемный Маг познал силы тайного артефакта и готовится уничтожить весь мир. Используйте ваши магические навыки чтобы остановить его. \n* Исследуйте огромный мир полный фантастических существ \n* Выращивайте магические растения и травы \n* Изучайте магическое исскуство и готовьте мощные колдовские зельи \n* Помогайте волшебным существам и выполняйте их задания чтобы получить достойную награду \n* Сражайтесь с армией существ посланных темным магом","You're about to begin a great fantasy adventure!\nStep into a hero's boots and save the kingdom of Ellya.\nThe treacherous Dark Magician has discovered a mysterious artifact. He quickly absorbed its energy, becoming even more powerful and planting the seed of darkness into his soul. \nIf he is not stopped, he will destroy the entire world.\n* Explore a huge world filled with fantastic creatures\n* Grow magical plants and herbs\n* Study ancient crafts and prepare powerful potions\n* Help enchanted creatures to complete their quest, and earn a worthy reward\n* Fight an army of forbidding creatures sent by the Dark Magician.","Sie sind dabei, ein tolles Fantasy-Abenteuer zu beginnen!\nTreten Sie in die Stiefel eines Helden und retten Sie das Königreich Ellya.\nDer tückische dunkle Magier hat ein mysteriöses Artefakt entdeckt. Er nahm schnell seine Energie auf und wurde noch mächtiger und pflanzte den Samen der Dunkelheit in seine Seele.\nWenn er nicht angehalten wird, wird er die ganze Welt zerstören.\n* Erkunden Sie eine riesige Welt, die mit fantastischen Kreaturen gefüllt ist\n* Zeigen Sie magische Pflanzen und Kräuter\n* Studieren Sie antike Kunsthandwerk und bereiten starke Tränke vor\n* Helfen Sie mit verzauberten Kreaturen, ihre Suche abzuschließen und eine würdige Belohnung zu verdienen\n* Kämpfen Sie mit einer Armee von verbotenen Kreaturen, die vom dunklen Magier geschickt werden.","Vous êtes sur le point de commencer une bonne aventure fantastique!\nEntrez dans les bottes d'un héros et sauvez le Royaume d'Ellya.\nLe magicien foncé perfide a découvert un mystérieux artefact. Il a rapidement absorbé son énergie, devenant encore plus puissant et planter la graine des ténèbres dans son âme.\nS'il n'est pas arrêté, il détruira le monde entier.\n* Explorez un monde énorme rempli de créatures fantastiques\n* Cultiver des plantes magiques et des herbes\n* Étudier ancienne artisanat et préparer des potions puissantes\n* Aider les créatures enchantées à mener à bien leur quête et à gagner une récompense digne\n* Combattez une armée de créatures interdites envoyées par le magicien sombre.","Tu fantástica aventura está a punto de comenzar.\nSé un héroe y salva el reino de Ellya.\nEl mago oscuro se encuentra con un misterioso artefacto y absorbe su poder, tratando de llegar a ser aún más poderoso. Esto puso una semilla de la oscuridad en su alma.\nY ahora se está preparando para destruir el mundo entero.\n* Explora un enorme mundo lleno de criaturas fantásticas\n* Cultiva plantas y hierbas mágicas\n* Estudia las técnicas mágicas y prepara poderosas pociones\n* Ayuda a las criaturas mágicas y completa sus búsquedas para obtener una recompensa digna\n* Lucha contra un ejército de criaturas enviado por el Mago Oscuro"),
				new Lang("notification_energy_header", "Энергия","Energy","Energie","Énergie","Energía"),
				new Lang("notification_energy", "Ваша энергия восстановлена, продолжайте игру, чтобы спасти королевство Эллея.","Your energy is restored, continue the game to save the kingdom of Ellya.","Ihre Energie ist restauriert, setzen Sie das Spiel fort, um das Königreich Ellya zu retten.","Votre énergie est restaurée, continuez le jeu pour sauver le Royaume d'Ellya.","Tu energía está restaurada, continúa con el juego para salvar el reino de Ellya."),
				new Lang("notification_harvest_header", "Урожай","Energy","Energie","Énergie","Energía"),
				new Lang("notification_harvest", "На ваших грядках созрел урожай. Вернитесь в игру чтобы собрать его.","Your harvest is ready. Return to the game to gather it.","Ihre Ernte ist fertig. Kehre zum Spiel zurück, um es zu sammeln.","Votre récolte est prête. Retourner au jeu pour le rassembler.","Tu cosecha está lista. Vuelve al juego para recogerla."),
				new Lang("notification_production", " готов(а). Вернитесь в игру чтобы собрать его.","is ready. Return to the game to collect it.","ist bereit. Kehre zum Spiel zurück, um es zu sammeln.","est prêt. Retourner au jeu pour le récupérer.","está lista. Vuelve al juego para recogerla."),
				new Lang("notification_gift_header", "Подарок","Gift","Geschenk","Cadeau","Regalo"),
				new Lang("notification_gift", "Вас ждет отличный подарок в игре. Вернитесь в игру чтобы забрать его.","A wonderful gift awaits you. Return to the game to collect it.","Ein wunderbares Geschenk erwartet Sie. Kehre zum Spiel zurück, um es zu sammeln.","Un cadeau merveilleux vous attend. Retourner au jeu pour le récupérer.","Tenemos un gran regalo para ti. Vuelve al juego para reclamarlo."),
				new Lang("rate", "Мы работаем над игрой и нам очень важны ваши пожелания и комментарии. Оставьте пожалуйста вашу оценку.","Your feedback is very important for us. Please review the game! Thank you.","Ihr Feedback ist für uns sehr wichtig. Bitte überprüfen Sie das Spiel! Danke.","Vos commentaires sont très importants pour nous. S'il vous plaît examiner le jeu! Merci.","Estamos trabajando en el juego y tu opinión es muy importante para nosotros. Por favor, califica el juego en la tienda."),
				new Lang("reviewgame", "Оценить игру","Rate the game","Bewerte das Spiel","Évaluer le jeu","Califica el juego"),
				new Lang("settings", "Настройки","Settings","Einstellungen","Paramètres","Ajustes"),
				new Lang("emaildevice", "Устройство:","Device:","Gerät:","Dispositif:","Dispositivo:"),
				new Lang("emailheader", "Поддержка игры Magic Odyssey","Support for the game: Magic Odyssey","Unterstützung für das Spiel: Magic Odyssey","Soutien pour le jeu: Magic Odyssey","Soporte del juego: Odyssey"),
				new Lang("email", "Пожалуйста, опишите вашу проблему:","Please describe your problem:","Bitte beschreibe dein Problem:","Merci de décrire votre problème:","Por favor describe tu problema:"),
				new Lang("contactus", "Связаться","Contact","Kontakt","Contact","Contacto"),
				new Lang("support", "Поддержка","Support","Die Unterstützung","Support","Soporte"),
				new Lang("newlevel", "Новый уровень!","Level Up!","Aufleveln!","Niveau supérieur!","¡Sube de nivel!"),
				new Lang("plus1energy", "+1 макс.","+1 max","+1 max","+1 max","1 máx"),
				new Lang("nextlvl", "До следующего уровня осталось","Exp points to next lvl - ","Exp-Punkte auf nächstes LVL -","EXP pointe vers la prochaine LVL -","Puntos de exp para el siguiente nvl -"),
				new Lang("nextlvl1", "очков опыта.","points.","Punkte.","points.","puntos."),
				new Lang("perfect", "Отлично!","Perfect!","Perfekt!","Parfait!","¡Perfecto!"),
				new Lang("completetasks", "Завершите выполненные задания для продолжения игры.","Complete the tasks to continue the game.","Füllen Sie die Aufgaben aus, um das Spiel fortzusetzen.","Complétez les tâches pour continuer le jeu.","Completar las tareas para continuar el juego."),
				new Lang("intro1", "\nКогда-то давно Верховный маг Миррель во всём помогал королевству Эллея. Но однажды он нашёл таинственный артефакт и впитал его силу, стремясь стать ещё могущественней. И это поселило тьму в его душе.","Once upon a time, Archmage Mirrel helped the Kingdom of Ellya.  One day, he found a mysterious artifact and absorbed its power, trying to become even more powerful. This put a seed of darkness into his soul.","Ohne Zeit half Archmage Mirrel dem Königreich Ellya. Eines Tages fand er ein mysteriöses Artefakt und nahm seine Macht auf und versuchte noch stärker zu werden. Dies legte einen Samen der Dunkelheit in seine Seele.","Il était une fois, Archmage Mirel a aidé le Royaume d'Ellya. Un jour, il a trouvé un mystérieux artefact et a absorbé son pouvoir, essayant de devenir encore plus puissant. Cela mettait une graine d'obscurité dans son âme.","\nHace mucho tiempo, el Archimago Mirrel ayudó al Reino de Ellya. Pero un día, se encontró con un misterioso artefacto y absorbió su poder, tratando de llegar a ser aún más poderoso. Esto puso una semilla de la oscuridad en su alma."),
				new Lang("intro2", "Миррель изменился. Все его магические деяния стали нести зло и разрушения.\nТогда король Эллеи приказал Совету Магов королевства заточить Мирреля в Другое измерение.","Since then, Mirrel changed. All of his magic began to bring evil and destruction. Eventually, the king of Ellya ordered the Council of Mages to expel Mirrel to a distant dimension.","Seitdem hat sich Mirrel geändert. All seine Magie begann das Böse und die Zerstörung zu bringen. Schließlich befahl der König von Ellya den Rat des Magiers, Mirrel zu einer fernen Dimension auszutreiben.","Depuis lors, Mirel a changé. Toute sa magie a commencé à apporter le mal et la destruction. Finalement, le roi d'Ellys a ordonné au Conseil des mages d'expulser la miroir à une dimension lointaine.","Mirrel cambió. Toda su magia comenzó a hacer mal y a destruir todo. Entonces, el rey ordenó al Consejo de los Magos expulsar a Mirrel a la dimensión distante."),
				new Lang("intro3", "Миррель сумел подчинить себе Другое измерение и вернуться обратно. Желая отомстить, он призвал тёмные силы, разрушил королевство и забрал могущественный королевский артефакт – радужный кристалл.  ","Mirrel managed to conquer the entire dimension, and now he’s back. Seeking revenge, he summoned an army of Dark Forces that destroyed the Kingdom of Ellya and stole a mighty royal artifact- an Iridescent Crystal.","Mirrel schaffte es, die gesamte Dimension zu erobern, und jetzt ist er zurück. Er suchte Rache, rief er eine Armee dunkler Kräfte auf, die das Reich der Ellya zerstörte und ein mächtiges königliches Artefakt stahl - ein irisierender Kristall.","Mirel a réussi à conquérir toute la dimension, et maintenant il est de retour. En quête de vengeance, il a convoqué une armée de forces obscures qui ont détruit le royaume d'Ellya et a volé un puissant artefact royal - un cristal irisé.","Mirrel logró conquistar toda la dimensión distante y él está de vuelta. Quiere venganza, por lo que se unió a las fuerzas oscuras y destruyó el Reino de Ellya y robó un artefacto real poderoso - un cristal iridiscente."),
				new Lang("intro4", "Чтобы вернуть кристалл и уничтожить тёмного мага, в Другое измерение отправились двое героев – талантливая волшебница Илина и победитель последнего турнира воинов - Райан. Но смогут ли они преуспеть в этом нелёгком деле?","To retrieve the crystal and destroy the Dark Magician, Elena, a talented magician, and the brave knight Ryan, are sent to the Dark Magicians dimension. But will they be able to succeed?","Um den Kristall abzurufen und den dunklen Zauberer zu zerstören, Elena, ein talentierter Magier, und der talentierte Ritter Ryan, werden an die dunklen Zaubererdimension geschickt. Aber werden sie in der Lage sein, Erfolg zu haben?","Pour récupérer le cristal et détruire le magicien sombre, Elena, un magicien talentueux et le courageux de chevalier Ryan, sont envoyés à la dimension des magiciens sombres. Mais pourront-ils réussir?","Para devolver el cristal y destruir al mago oscuro, una talentosa hechicera, Elena, y un valiente caballero, Ryan, son enviados a la dimensión del Mago Oscuro. ¿Pero van a ser capaces de tener éxito en esta difícil tarea?"),
				new Lang("text1", "Наконец, мы добрались до измерения тёмного мага. Скоро он поплатится за то, что превратил наше королевство в руины.","Finally, we've entered the dimension of the Dark Magician. He'll soon pay the price for turning our Kingdom into ruins.","Schließlich haben wir die Dimension des dunklen Magiers eingegeben. Er zah auf bald den Preis, um unser Reich in Ruinen zu drehen.","Enfin, nous sommes entrés dans la dimension du magicien sombre. Il paiera bientôt le prix de transformer notre royaume en ruines.","Finalmente, llegamos a la dimensión del mago oscuro. Pronto pagará el precio por destruir a nuestro reino."),
				new Lang("text2", "Не торопись, Илина. Для начала нужно как следует осмотреться и разбить лагерь. Давай проверим, что скрывается за этими зарослями. ","One step at a time, Elena. First we should look around and set up camp. Let's check what might be hiding behind this bush.","Ein Schritt auf einmal, Elena. Zuerst sollten wir uns umsehen und Lager einrichten. Lassen Sie uns überprüfen, was sich hinter diesem Busch verstecken könnte.","Une étape à la fois, Elena. Nous devrions d'abord regarder autour de vous et créer un camp. Vérifions ce qui pourrait cacher derrière ce buisson.","Tómalo con calma, Elena. En primer lugar, tenemos que explorar y construir el campamento. Veamos lo que se esconde detrás de este arbusto."),
				new Lang("buildcamp", "Отличное место под лагерь, да и кабан нам больше не помешает. Давай поставим палатку. Мне уже не терпится начать поиски мага.","Perfect! We've cleared a place we can use, and won a battle with a great boar! Now, let's build our camp.","Perfekt! Wir haben einen Ort gelöscht, den wir verwenden können, und gewannen einen Kampf mit einem tollen Wildschwein! Nun, lass uns unser Lager bauen.","Parfait! Nous avons effacé un endroit que nous pouvons utiliser et gagné une bataille avec un grand sanglier! Maintenant, construisons notre camp.","¡Perfecto! ¡Despejamos un lugar para el campamento, y ganamos una batalla con el jabalí! Ahora vamos a construir el campamento."),
				new Lang("task_clearbushes", "Расчистить место под лагерь","Clear a place for the camp","Einen Platz für das Lager klären","Effacer une place pour le camp","Despeja el lugar para el campamento"),
				new Lang("task_buildcamp", "Возвести палатку","Build the camp","Baue das camp","Construire le camp","Construye el campamento"),
				new Lang("task_completenow", "Докупить все компоненты","Buy all items","Kaufen Sie alle Artikel.","Acheter tous les articles","Compra todos los artículos"),
				new Lang("fight", "Победить","Fight","Kämpfen","Se battre","Lucha"),
				new Lang("task_build", "Построить","Build","Bauen","Construire","Construye"),
				new Lang("task_fightboar", "Победить кабана","Defeat the boar","Besiege den Eber","Vaincre le sanglier","Derrota al jabalí"),
				new Lang("camp_dwarf_boar", "Какой огромный кабан! И он явно недоволен нашим присутствием здесь. Нужно победить его, чтобы построить лагерь.","Look at this! What a huge boar. We have to defeat it, before we can build our camp.","Schau dir das an! Was für ein riesiger Eber. Wir müssen es besiegen, bevor wir unser Lager bauen können.","Regarde ça! Quel barrette énorme. Nous devons la vaincre avant de pouvoir construire notre camp.","¡Mira! Qué enorme jabalí. Tenemos que derrotarlo para construir un campamento."),
				new Lang("seeportal", "Кажется, за этими брёвнами что-то есть...","See what's behind these logs.","Sehen Sie, was hinter diesen Protokollen steht.","Voir ce qui est derrière ces journaux.","Mira lo que está detrás de estos troncos."),
				new Lang("task_clearpassage", "Расчистить завал","Clear the passage","Die Passage löschen","Effacer le passage","Despeja el paso"),
				new Lang("portal", "Посмотри,  этот лес просто наполнен магией! Я слышу какой то звук раздается из леса. Давай проверим что там. ","This forest is clearly a magical place. And I'm sure our path must take us through it! Did you hear that strange sound?","Dieser Wald ist eindeutig ein magischer Ort. Und ich bin sicher, dass unser Pfad uns dazu bringen muss! Hast du diesen seltsamen Sound gehört?","Cette forêt est clairement un lieu magique. Et je suis sûr que notre chemin doit nous emmener à travers cela! Avez-vous entendu ce son étrange?","Mira qué mágico es este bosque. ¡Estoy seguro de que nuestro camino pasa por el bosque! Y escucho un sonido. ¿Lo has oído?"),
				new Lang("textenergy", "У нас закончилась энергия, которая нужна, чтобы убирать препятствия.  Она восстанавливается в течении некоторого времени. Энергию всегда можно пополнить за кристаллы, за выполнение заданий или найти в потайных местах.","You've run out of energy, which is necessary to remove obstacles. It's restored over time. It can be restored  by using crystals that can be purchased in the bank, by completing tasks or by finding hidden secrets.","Sie haben keine Energie mehr, was erforderlich ist, um Hindernisse zu entfernen. Es wird im Laufe der Zeit wiederhergestellt. Es kann restauriert werden, indem Kristalle verwendet werden, die in der Bank erworben werden können, indem Sie Aufgaben ausfüllen oder durch Finden von versteckten Geheimnissen.","Vous êtes à court d'énergie, ce qui est nécessaire pour éliminer les obstacles. Il est restauré au fil du temps. Il peut être restauré en utilisant des cristaux pouvant être achetés à la banque, en effectuant des tâches ou en trouvant des secrets cachés.","Nos quedamos sin energía, lo cual es necesario para eliminar los obstáculos. Se restaura con el tiempo. Siempre se puede rellenar de cristales, completando las tareas o encontrando secretos ocultos."),
				new Lang("completemission", "Завершить","Complete","Vollständig","Compléter","Completar"),
				new Lang("reward", "Награда:","Reward:","Belohnen:","Récompense:","Recompensa:"),
				new Lang("msgboxok", "ОК","OK","OK","d'accord","OK"),
				new Lang("msgboxyes", "Да","Yes","Jawohl","Oui","Sí"),
				new Lang("msgboxcancel", "Нет","No","Nein","Non","No"),
				new Lang("travel", "Перейти на локацию:","Travel to location:","Reisen Sie zum Ort:","Voyage à l'emplacement:","Viajar a la ubicación:"),
				new Lang("level1", "Магический лес","Magic forest","Magischer Wald","Forêt magique","Bosque mágico"),
				new Lang("level2", "Сказочная роща","Fairy grove","Fairy Grove","Fée grove","Bosque de las hadas"),
				new Lang("level3", "Великое Плато","Great Plateau","Großes Plateau","Grand plateau","Bosque de las hadas"),
				new Lang("task_findelf", "Найти источник шума","Find the source of noise","Finde die Quelle des Geräusches","Trouver la source de bruit","Encontrar el origen del ruido"),
				new Lang("level1_dwarf_1", "Я слышу какой то звук там, за кустами. Давай поскорее проверим, что там.","I did hear a sound -- it came from those bushes. Let's see what's making it.","Ich hörte ein Sound - es kam aus diesen Büschen. Mal sehen, was es macht.","J'ai entendu un son - ça venait de ces arbustes. Voyons ce qui en fait.","Oí un sonido, ahí en los arbustos. Vamos a ver qué es."),
				new Lang("level1_elf_1", "Стойте, где стоите! И не вздумайте подходить ко мне близко!","Stay where you are -- don't move. Do not approach any nearer!","Bleib wo du bist - bewegst dich nicht. Näher näher!","Restez où vous êtes - ne bouge pas. Ne vous approchez pas de plus près!","¡Quédense donde están y no se acercan a mí!"),
				new Lang("level1_dwarf_2", "Хм... Ты явно не тот, кого мы ищем. По крайней мере, на тёмного мага ты совсем не похож.","Hmm ... You're obviously not the one we're looking for. At least, you don't look like the Dark Magician.","Hmm ... Du bist offensichtlich nicht der, nach dem wir suchen. Zumindest sehen Sie nicht wie der dunkle Magier aus.","Hmm ... vous n'êtes évidemment pas celui que nous recherchons. Au moins, vous ne ressemblez pas au magicien sombre.","Hmm ... Tú no eres lo que estamos buscando. Al menos, no pareces ser el mago oscuro."),
				new Lang("level1_elf_2", "Конечно нет! Мое имя Элдред. Я помощник верховного чародея королевства Арезеона.  Я отстал от своего наставника и теперь не могу его найти. Помогите мне, и мы подскажем вам, как отыскать тёмного мага.","Of course not! My name is Eldred. I am the Assistant to Orius. He is Supreme Sorcerer of the Kingdom of Areseon. UH, but I fell behind my master, and now I can't find him. Help me, and we'll show you where to search for the Dark Magician you seek..","Natürlich nicht! Mein Name ist Eldred. Ich bin der Assistent für Orius. Er ist Oberster Zauberer des Königreichs Areseon. Äh, aber ich fiel hinter meinen Meister, und jetzt kann ich ihn nicht finden. Helfen Sie mir, und wir zeigen Ihnen, wo Sie nach dem dunklen Magier suchen, den Sie suchen ..","Bien sûr que non! Je m'appelle Eldred. Je suis l'assistant d'Orius. Il est suprême sorcier du royaume d'arreseon. Euh, mais je suis tombé derrière mon maître, et maintenant je ne le trouve pas. Aidez-moi, et nous vous montrerons où chercher le magicien sombre que vous recherchez ..","¡Por supuesto que no! Mi nombre es Eldred. Soy el Asistente del hechicero Supremo del Reino de Areseon. Me perdí de mi amo y ahora no puedo encontrarlo. Ayúdenme, y les mostraré cómo encontrar el mago oscuro."),
				new Lang("level1_girl_1", "Ты можешь рассчитывать на нашу помощь.","Good! In that case we will help you find Orius.","Gut! In diesem Fall helfen wir Ihnen, Orius zu finden.","Bon! Dans ce cas, nous vous aiderons à trouver AIIUS.","¡Bien! Te ayudaremos a encontrar al hechicero."),
				new Lang("task_findmage", "Найти чародея","Find Orius","Orius finden","Trouver Orius","Encuentra al hechicero"),
				new Lang("level1_elf_3", "Я иду с вами!","Well, I'm coming with you!","Nun, ich komme mit dir!","Eh bien, je viens avec toi!","¡Me voy con ustedes!"),
				new Lang("level1_elf_4", "Ох, вот и мой учитель! Но, похоже, он без сознания. Что же делать?","Oh, it's my master! But he seems to be unconscious. What can we do for him?","Oh, es ist mein Meister! Aber er scheint bewusstlos zu sein. Was können wir für ihn tun?","Oh, c'est mon maître! Mais il semble être inconscient. Que pouvons-nous faire pour lui?","Oh, ¡ese es mi maestro! Pero parece que está inconsciente. ¿Qué haremos?"),
				new Lang("level1_girl_2", "Давайте отнесем его в лагерь, а там попробуем раздобыть воды.","Let's get him to our camp, and  try to find some water.","Lassen Sie uns ihn in unser Lager bringen und versuchen, etwas Wasser zu finden.","Devons-le dans notre camp et essayons de trouver de l'eau.","Vamos a llevarlo al campamento, y luego trataremos de conseguir un poco de agua."),
				new Lang("camp_girl_1", "Нам понадобится вода, чтобы привести в чувство чародея. Чтобы создать её, нажмите на палатку. Воду можно делать из собираемой травы.","We need water to revive Orius. To produce it, tap on the tent. Water can be made from the collected grass.","Wir brauchen Wasser, um Orius wiederzubeleben. Um es zu erzeugen, tippen Sie auf das Zelt. Wasser kann aus dem gesammelten Gras hergestellt werden.","Nous avons besoin d'eau pour faire revivre l'orie. Pour le produire, appuyez sur la tente. L'eau peut être faite à partir de l'herbe collectée.","Necesitamos agua para revivir al hechicero. Para conseguirla, haz clic en la tienda. El agua puede hacerse a partir de la hierba recogida."),
				new Lang("task_curemage", "Оживить мага","Revive Orius","Live orius","Raviver","Revivir al hechicero"),
				new Lang("task_findwagon", "Найти повозку мага","Find the Sorcerers' wagon","Finde den Wagen des Zauberers","Trouver le wagon des sorciers","Encuentra el carro del hechicero"),
				new Lang("level1_girl_wagon_1", "Отлично, вот и телега! Давайте перенесём её в лагерь. ","Oh, here's the wagon! Let's move it back to the camp.","Oh, hier ist der Wagen! Lass es uns zurück in das Lager bringen.","Oh, voici le wagon! Retons-le au camp.","Ok, ¡aquí está el carro! Vamos a moverlo hacia el campamento."),
				new Lang("camp_mage_wagon_1", "Вот и моя родная телега! Сколько мы с ней дорог проехали - и не счесть. Что вы так странно смотрите? Это магическая телега, для неё лошадь не нужна.\nНажмите на инвентарь, выберите закладку построить и нажмите на телегу, чтобы разместить ее в лагере!","Ah, our trusty and faithful wagon! How many roads we've driven down in it, who can count! Tap the inventory button and then select the storage box icon and tap on the wagon to place it in the camp.","Ah, unser vertrauensvoller und treuer Wagen! Wie viele Straßen haben wir draußen gefahren, wer kann zählen! Tippen Sie auf die Inventar-Taste und wählen Sie dann das Aufbewahrungsbox-Symbol aus und tippen Sie auf den Wagen, um ihn im Lager zu platzieren.","Ah, notre wagon fiable et fidèle! Combien de routes que nous avons conduites, qui peuvent compter! Appuyez sur le bouton Inventory, puis sélectionnez l'icône de la boîte de stockage et appuyez sur le wagon pour le placer dans le camp.","Aquí está, ¡mi amado carro! ¿Cuántos caminos hemos recorrido?, ¡no puedo ni contarlos! ¡Toca el botón de inventario y luego selecciona el icono de la caja de almacenamiento y haz clic en el carro para colocarlo en el campamento!"),
				new Lang("camp_inventory", "Прежде чем продолжить игру, разместите в лагере предмет из инвентаря.","Before you continue playing, place an item from your inventory in the camp.","Bevor Sie weiter spielen, platzieren Sie einen Artikel aus Ihrem Inventar im Lager.","Avant de continuer à jouer, placez un article de votre inventaire dans le camp.","Antes de seguir jugando, coloca un artículo de tu inventario en el campamento."),
				new Lang("camp_mage_1", "Что случилось! Где я?! Кто вы?!","What happened! Where am I?! And who are you people?!","Was ist passiert! Wo bin ich?! Und wer bist du Leute?!","Qu'est-il arrivé! Où suis-je?! Et qui êtes-vous des gens ?!","¡Qué pasó! ¡¿Dónde estoy?! ¡¿Quien eres?!"),
				new Lang("camp_girl_2", "Мы нашли вас посреди лесной чащи, вы были без сознания.","We found you in the dark forest.You were unconscious.","Wir fanden Sie im dunklen Wald. Sie waren bewusstlos.","Nous vous avons trouvé dans la forêt sombre. Vous étiez inconscient.","Te encontramos en la oscuridad del bosque, estabas inconsciente."),
				new Lang("camp_mage_2", "Хм... Наверное я переборщил с корнями мандрагоры. Кстати, а где мои вещи?","Hmm, perhaps I used too much mandrake root. By the way, where are my things?","Hmm, vielleicht habe ich zu viel Mandrake-Wurzel verwendet. Übrigens, wo sind meine Sachen?","Hmm, peut-être que j'ai utilisé trop de racine de mandrake. Au fait, où sont mes affaires?","Hmm, tal vez he usado demasiadas raíces de mandrágora. Por cierto, ¿dónde están mis cosas?"),
				new Lang("camp_girl_3", "Вы были без вещей. Попытайтесь вспомнить то, что с вами произошло.","When we found you  you were alone. No belongings. Can you recall anything?","Als wir dich gefunden haben, warst du alleine. Keine Sachen. Kannst du etwas erinnern?","Quand nous avons trouvé que vous étiez seul. Pas d'affaires. Pouvez-vous vous rappeler quelque chose?","Solo te hemos encontrado a ti, solo y sin nada. Sin ningún tipo de pertenencias. Trata de recordar algo."),
				new Lang("camp_mage_3", "Так, я пытался открыть око всевидения, но перепутал дозировку для зелья! Вот досада! Впрочем, я ещё могу всё исправить, а также указать вам путь к тёмному магу. Вот только помогите мне найти мою телегу.","Well, I was trying to open an Eye of Wisdom, but something went wrong! And... I know where my wagon must have gone. Help me find it and I'll show you the way to Mirrel.","Nun, ich versuchte, ein Auge der Weisheit zu eröffnen, aber etwas ging schief! Und ... ich weiß, wo mein Wagen gegangen sein muss. Hilf mir, es zu finden, und ich werde dir den Weg zeigen, um zu markieren.","Eh bien, j'essayais d'ouvrir un oeil de sagesse, mais quelque chose s'est mal passé! Et ... je sais où mon wagon doit avoir disparu. Aidez-moi à le trouver et je vais vous montrer le chemin de Mirel.","Así que, he intentado abrir un Ojo de la Sabiduría, ¡pero algo salió mal! Y ... sé donde está mi carro. Ayúdame a encontrarlo y te mostraré el camino hacia el mago oscuro."),
				new Lang("camp_girl_4", "Мы не говорили про тёмного мага! Вы умеете читать мысли?","We haven't said anything about looking for the Dark Magician! Are you reading our minds?","Wir haben nichts über Sucht nach dem dunklen Magier gesagt! Lesen Sie unsere Gedanken?","Nous n'avons rien dit de chercher le magicien sombre! Lisez-vous notre esprit?","¡No hemos estado hablando sobre el Mago Oscuro! ¿Nos estás leyendo la mente?"),
				new Lang("camp_mage_4", "Я же верховный чародей Арезеона, а вы так громко думаете о своей цели, что это было легко. И, кстати, в качестве подарка возьмите вот это. Это мое изобретение и позволит вам быстрее расчищать заросли. ","Yes of course! I am Arezeona's Supreme Sorcerer. OH -- by the way, as A sign of my gratitude please take this dynamite. It will help you clear your way much faster.","Ja, natürlich! Ich bin Aszeonas Oberster Zauberer. Oh - übrigens, als Zeichen meiner Dankbarkeit bitte diesen Dynamit nehmen. Es wird Ihnen helfen, Ihren Weg viel schneller zu löschen.","Oui bien sûr! Je suis le sorcier suprême d'Arezeona. Oh - au fait, comme signe de ma gratitude, prenez cette dynamite. Cela vous aidera à vous effacer beaucoup plus rapidement.","¡Sí, por supuesto! Soy el Supremo hechicero de Arezeona . Y, por cierto como signo de mi gratitud por favor tomen esta dinamita. Les ayudará a despejar su camino mucho más rápido."),
				new Lang("level1_dwarf_3", "Дальше мы не пройдём, пока не починим мост через реку. Для этого понадобится верёвка. Давай вернемся в лагерь и посмотрим, что можно сделать.","We need to repair this bridge! We'll need a rope, so let's go back to camp and see what we can find.","Wir müssen diese Brücke reparieren! Wir brauchen ein Seil, also gehen wir zurück ins Lager und sehen, was wir finden können.","Nous devons réparer ce pont! Nous aurons besoin d'une corde, alors retournons au camp et voyons ce que nous pouvons trouver.","Tenemos que reparar el puente! Vamos a necesitar una cuerda, por lo que tenemos que volver al campamento y ver lo que podemos hacer."),
				new Lang("camp_elf_1", "Чтобы сделать верёвку, нам понадобится лён.","I know how to make a strong rope from flax.","Ich weiß, wie man ein starkes Seil von Flachs macht.","Je sais comment faire une corde forte du lin.","Sé que la cuerda se puede hacer de lino."),
				new Lang("camp_mage_5", "Я пытался выращивать лён и мандрагору на грядках неподалёку, но ничего не вышло. Впрочем, может, у вас лучше получится. Вот, возьмите эти семена.\n\n ","I happen to have a bit of flaxseed, and I also dug some garden beds nearby. I was trying to grow mandrake and flax, but nothing grew for me. Maybe you're a better farmer than me?","Ich habe ein bisschen Leinsamen, und ich habe auch Gartenbetten in der Nähe gegraben. Ich versuchte, Mandrake und Flachs zu wachsen, aber es wuchs nichts für mich. Vielleicht bist du ein besserer Landwirt als ich?","J'arrive à avoir un peu de lin de lin, et j'ai aussi creusé des lits de jardin à proximité. J'essayais de cultiver le mandrake et le lin, mais rien n'a grandi pour moi. Peut-être que tu es un meilleur agriculteur que moi?","Acabo de ontener un poco de semilla de lino, y muy cerca, tengo unas camas de jardín, estaba tratando de hacer crecer la mandrágora y el lino, pero nada creció, tal vez puedes hacerlo mejor que yo."),
				new Lang("task_buildbridge1", "Починить мост","Repair the bridge","Die Brücke reparieren","Réparer le pont","Reparar el puente"),
				new Lang("task_growflax", "Вырастить лен","Grow flax","Wachsen Sie Flachs","Cultiver le lin","plantar lino"),
				new Lang("phoenixfeather", "Перо Феникса","Phoenix feather","Phoenix-Feder","Feather Phoenix","Pluma de fénix"),
				new Lang("potionofteleportation", "Зелье Перемещения","Potion of Teleportation","Trank der Teleportation.","Potion de téléportation","Poción de teletransporte"),
				new Lang("mandragora", "Мандрагора","Mandrake","Mandrake","Mandragore","Mandrágora"),
				new Lang("potato", "Картошка","Potato","Kartoffel","Pomme de terre","Patata"),
				new Lang("task_makemashedpotatoes", "Проготовить картофельное пюре","Cook mashed potatoes","Kartoffelkartoffeln kochen","Cuire des pommes de terre","Cocinar las patatas trituradas"),
				new Lang("mashedpotato", "Картофельное пюре","Mashed potatoes","Kartoffelpüree","Purée de pomme de terre","Puré de patatas"),
				new Lang("flax", "Лен","Flax","Flachs","Lin","Linaza"),
				new Lang("min", "мин.","min","Mindest","min","min"),
				new Lang("secshort", "с","s","S","s","s"),
				new Lang("minshort", "м","m","m","m","m"),
				new Lang("hourshort", "ч","h","h","h","h"),
				new Lang("tent", "Палатка","Tent","Zelt","Tente","Carpa"),
				new Lang("water", "Вода","Water","Wasser","Eau","Agua"),
				new Lang("rope", "Веревка","Rope","Seil","Corde","Cuerda"),
				new Lang("grass", "Трава","Grass","Gras","Gazon","Césped"),
				new Lang("wood", "Дерево","Wood","Holz","Bois","Madera"),
				new Lang("cure", "Вылечить","Cure","Heilung","Guérir","Cura"),
				new Lang("camp_mage_6", "Кстати, у меня есть немного порошка для ускорения роста. Его можно использовать на грядках, чтобы мгновенно вырастить растения. Попробуйте!","Take a bit of this -- it's a magic powder that speeds up growth. Use some on the garden beds, to instantly grow plants.","Nehmen Sie ein bisschen davon - es ist ein magisches Pulver, das das Wachstum beschleunigt. Verwenden Sie einige auf den Gartenbetten, um sofort Pflanzen zu wachsen.","Prenez un peu de cela - c'est une poudre magique qui accélère la croissance. Utilisez-les sur les lits de jardin, pour cultiver instantanément des plantes.","Lo que tenemos aquí es un polvo mágico para acelerar el crecimiento. Aquí está, tomar un poco. Puede ser utilizado en las camas de jardín, para crecer al instante las plantas."),
				new Lang("newtask", "Новое","New","Neu","Nouvelle","Nuevo"),
				new Lang("task_makerope", "Сделать веревку","Make 4 coils of rope","Machen Sie 4 Seilspulen","Faire 4 bobines de corde","Hacer 4 rollos de cuerda"),
				new Lang("camp_girl_5", "Итак, у нас есть лён и теперь мы можем сделать из него верёвку. Нажмите на палатку, выберите верёвку и перетяните нужные предметы слева направо. Помните, нам нужно 4 мотка отличной верёвки.","Now that we have the flax, we can use it to make rope. Tap on the tent, choose a rope and drag the desired items from left to right. Remember, we have to make 4 strong coils of rope.","Nun, da wir den Flachs haben, können wir es verwenden, um Seil zu machen. Tippen Sie auf das Zelt, wählen Sie ein Seil aus und ziehen Sie die gewünschten Elemente von links nach rechts. Denken Sie daran, dass wir 4 starke Seilspulen machen müssen.","Maintenant que nous avons le lin, nous pouvons l'utiliser pour faire une corde. Tapez sur la tente, choisissez une corde et faites glisser les objets souhaités de gauche à droite. N'oubliez pas que nous devons faire 4 bobines de corde fortes.","Ok, ahora tenemos el lino. Y ahora podemos hacer una cuerda del lino. Haz clic en la tienda, elige una cuerda y arrastra los elementos deseados de izquierda a derecha. Recuerda, tenemos que hacer 4 de los mejores rollos de cuerda."),
				new Lang("camp_dwarf_1", "Отлично, у нас есть 4 мотка крепкой верёвки, давай вернёмся и починим мост. ","Great! We now have 4 coils of rope. Let's repair the bridge.","Groß! Wir haben jetzt 4 Seilspulen. Lassen Sie uns die Brücke reparieren.","Génial! Nous avons maintenant 4 bobines de corde. Réparons le pont.","Genial, bien, tenemos 4 rollos de cuerda. Vamos a reparar el puente."),
				new Lang("level1_girl_3", "Пора заняться поиском повозки мага!","Now let's look for the Sorcerer's wagon!","Nun suche uns den Zauberer-Wagen!","Maintenant, cherchons le wagon du sorcier!","¡Ahora busquemos el carro del hechicero!"),
				new Lang("skip", "Пропустить","Skip","Überspringen","Sauter","Saltar"),
				new Lang("camp_mage_7", "Пока картофель растёт, расскажу, как мы попали сюда. Наше королевство находится за морем. Однажды тёмный маг появился там и похитил дочь короля - принцессу Лианну. Мы отправились на её поиски, но наш корабль налетел на мель...\n","While the potatoes are growing, have I told how we got here? Our kingdom is on the other side of the sea, and we decided to sail here and put an end to the rule of the Dark Magician. But our ship ran aground ...","Während die Kartoffeln wachsen, habe ich gesagt, wie wir hierher gekommen sind? Unser Reich ist auf der anderen Seite des Meeres, und wir beschlossen, hier zu segeln und der Herrschaft des dunklen Magiers ein Ende zu setzen. Aber unser Schiff läuft auf ...","Alors que les pommes de terre grandissent, ai-je dit comment nous sommes arrivés ici? Notre royaume est de l'autre côté de la mer et nous avons décidé de naviguer ici et de mettre fin à la règle du magicien sombre. Mais notre navire a échoué ...","Por cierto, mientras que las patatas están creciendo, ¿les dije cómo hemos llegado hasta aquí? Nuestro reino está en el otro lado del mar, y decidimos poner fin al reino del mago oscuro. Pero nuestro barco encalló ..."),
				new Lang("camp_mage_71", "И боюсь, это было его последнее плавание. Теперь его облюбовали разные морские существа, советую туда заглянуть. Может, найдёте что-нибудь интересное.","And I'm afraid that was our ship's last voyage. Now it's inhabited only by various sea creatures, But you may find something interesting there, if you look into it.","Und ich fürchte, das war das letzte Voyage unserer Schiffs. Jetzt ist es nur von verschiedenen Meereskreaturen bewohnt, aber Sie können dort etwas Interessantes finden, wenn Sie hineinsehen.","Et j'ai bien peur que ce soit le dernier voyage de notre navire. Maintenant, il n'est habité que par diverses créatures marines, mais vous pouvez trouver quelque chose d'intéressant là-bas, si vous regardez.","Y me temo que era su último viaje. Ahora está habitado por diversas criaturas marinas, te aconsejo que busques. Puedes encontrar algo interesante allí."),
				new Lang("movesleft", "Осталось ходов:","Turns left:","Wendet links:","Tourne à gauche:","Gira a la izquierda:"),
				new Lang("nomoremoves", "Ходов больше не осталось.","No more more moves","Keine mehr Bewegungen mehr","Pas plus de mouvements","No hay más movimientos"),
				new Lang("task_fightwolf", "Победить волка","Defeat the wolf","Besiege den Wolf","Vaincre le loup","Derrota al lobo"),
				new Lang("level1_dwarf_wolf1", "Огромный волк стоит на нашем пути! Сразимся с ним!","That huge wolf is blocking our path! We have no choice but to fight him!","Dieser riesige Wolf blockiert unseren Weg! Wir haben keine andere Wahl, als ihn zu bekämpfen!","Cet énorme loup bloque notre chemin! Nous n'avons pas d'autre choix que de le combattre!","¡Nuestro camino está bloqueado! ¡Por el enorme lobo! ¡Hay que luchar con él!"),
				new Lang("level1_dwarf_wolf2", "Отлично, продолжаем поиск.","Excellent, keep looking for the Sorcerer.","Ausgezeichnet, auf der Suche nach dem Zauberer.","Excellent, continuez à chercher le sorcier.","Excelente, hay que seguir buscando al hechicero."),
				new Lang("camp_elf_campfire_1", "Что-то я проголодался после всех этих злоключений. Может, сварим что-нибудь вкусное?","Hmm I'm getting a little hungry. Can we cook something delicious?","Hmm, ich bekomme ein bisschen hungrig. Können wir etwas Leckeres kochen?","Hmm je suis un peu affamé. Pouvons-nous cuisiner quelque chose de délicieux?","Hmm, tengo algo de hambre. ¿Podemos cocinar algo delicioso?"),
				new Lang("camp_mage_campfire_1", "У меня в телеге как раз есть котелок для нашей походной кухни!","I have a cookpot in my wagon. Let's make a campfire!","Ich habe einen Kochbot in meinem Wagen. Lass uns ein Lagerfeuer machen!","J'ai un taquet de cuisson dans mon wagon. Faisons un feu de camp!","Tengo el cuenco en mi carro. ¡Pongamos una hoguera!"),
				new Lang("camp_mage_campfire_2", "Что же нам приготовить? О, нет ничего вкуснее пюре из молодого картофеля... Решено, давайте вырастим картофель!","But before we can prepare anything, we need to grow something first. Let's grow potatoes!","Aber bevor wir etwas vorbereiten können, müssen wir zuerst etwas wachsen. Lass uns Kartoffeln anbauen!","Mais avant de pouvoir vous préparer quelque chose, nous devons de la première croissance. Cultivons des pommes de terre!","Sin embargo, con el fin de preparar algo, necesitamos algo para crecer. Cultivemos patatas!"),
				new Lang("campfire1", "Очаг","Campfire","Lagerfeuer","Feu de camp","Hoguera"),
				new Lang("wagon1", "Обмен","Trade","Handeln","Échanger","Comercio"),
				new Lang("fertilizer", "Порошок роста","Growth powder","Wachstumspulver","Poudre de croissance","Polvo de crecimiento"),
				new Lang("cauldron", "Котел","Cauldron","Kessel","Chaudron","Caldero"),
				new Lang("cauldron1", "Котел","Cauldron","Kessel","Chaudron","Caldero"),
				new Lang("camp_mage_cauldron_1", "Для того, чтобы открыть портал перехода, понадобится Зелье Телепортации. Его можно сделать из корней мандрагоры, пера феникса, и воды. А теперь давайте вырастим мандрагору! ","In order to open the portal, we'll need a Potion of Teleportation. It's made from the roots of the mandrake, a phoenix feather, and water. Let's grow the mandrake roots we need.","Um das Portal zu öffnen, brauchen wir einen Trank der Teleportation. Es besteht aus den Wurzeln des Mandrake, einer Phoenix-Feder und Wasser. Wachsen wir die Mandrake-Wurzeln, die wir brauchen.","Pour ouvrir le portail, nous aurons besoin d'une potion de téléportation. Il est fait à partir des racines du mandrake, une plume de Phoenix et de l'eau. Cultivons les racines de Mandrake dont nous avons besoin.","Con el fin de abrir el portal, necesitamos la Poción de teletransporte. Puede hacerse a partir de las raíces de la mandrágora, pluma de fénix, y agua. En cuanto a la pluma de fénix, puedo cambiar una por un puré de patatas. Pero hagamos crecer la mandrágora para hacer una poción."),
				new Lang("camp_mage_cauldron_2", "У меня есть специальный котелок для варки зелий. Мне подарила его моя прабабушка, да пребудет с нами её колдовская мудрость. Правда, она была далека от классической школы магии... Зато теперь это нам поможет.","I have a special cauldron for brewing potions. My great-grandmother gave it to me -- she was a powerful witch. ","Ich habe ein spezielles Kessel für Brautränke. Meine Urgroßmutter gab es mir - sie war eine starke Hexe.","J'ai un chaudron spécial pour les potions de brassage. Mon arrière-grand-mère m'a donné à moi - elle était une puissante sorcière.","Tengo una olla especial para hacer pociones. Mi bisabuela era una bruja poderosa. Ella me lo dio."),
				new Lang("camp_mage_cauldron_4", "Теперь можно попробовать сварить Зелье Телепортации.","Now you can try to cook the Potion of Teleportation.","Jetzt können Sie versuchen, den Trank der Teleportation zu kochen.","Maintenant, vous pouvez essayer de cuire la potion de téléportation.","Ahora puedes tratar de cocinar la Poción de teletransporte."),
				new Lang("camp_mage_cauldron_3", "Отлично, Зелье Телепортации готово. Давайте откроем портал и покончим с тёмным магом.","Great -- the teleportation potion is ready. Let's open the portal and seek out the Dark Magician.","Großartig - der Teleportationstank ist fertig. Lassen Sie uns das Portal öffnen und suchen den dunklen Magier.","Super - la potion de téléportation est prête. Ouvre le portail et cherchons le magicien sombre.","Genial, la Poción de teletransporte está lista. Vamos a abrir el portal y encontrar al mago oscuro."),
				new Lang("match3_tutorial1_pc", "Совместите на поле 3 фишки нужного цвета, чтобы зарядить энергией героя. Количество необходимых фишек указано рядом с фишкой.","Combine 3 chips or more of the required color horizontally or vertically to power up the hero. The number of chips required is indicated next to the chip.","Kombinieren Sie 3 Chips oder mehr der erforderlichen Farbe horizontal oder vertikal, um den Helden hochzuschalten. Die Anzahl der erforderlichen Chips ist neben dem Chip angezeigt.","Combinez 3 copeaux ou plus de la couleur requise horizontalement ou verticalement pour alimenter le héros. Le nombre de puces requises est indiqué à côté de la puce.","Combina 3 fichas o más del color requerido en horizontal o en vertical para darle energía al héroe. El número de fichas necesarias se indica junto a la ficha."),
				new Lang("match3_tutorial2_pc", "Теперь ход противника. Каждый удачный ход противник отнимает энергию. Каждый ваш удачный ход отнимает жизненную силу у противника. ","Now it's the enemy's turn. On each successful turn, your enemy takes gold from you. Every successful move you make takes life from your enemy.","Jetzt ist es der Feind. Bei jedem erfolgreichen Wende nimmt Ihr Feind Gold von Ihnen aus. Jeder erfolgreiche Umzug, den Sie machen, nimmt das Leben von Ihrem Feind.","Maintenant c'est le tour de l'ennemi. À chaque tour réussie, votre ennemi prend de l'or de votre part. Chaque mouvement réussi que vous faites prend la vie de votre ennemi.","Ahora es el turno del enemigo. En cada ataque exitoso, el enemigo toma tu energía. Cada vez que tu movimiento es exitoso, tomas la energía del enemigo."),
				new Lang("match3_tutorial1", "Совместите на поле 3 фишки нужного цвета, чтобы зарядить энергией героя. Количество необходимых фишек указано рядом с фишкой.","Combine 3 chips or more of the required color horizontally or vertically to power up the hero. The number of chips required is indicated next to the chip.","Kombinieren Sie 3 Chips oder mehr der erforderlichen Farbe horizontal oder vertikal, um den Helden hochzuschalten. Die Anzahl der erforderlichen Chips ist neben dem Chip angezeigt.","Combinez 3 copeaux ou plus de la couleur requise horizontalement ou verticalement pour alimenter le héros. Le nombre de puces requises est indiqué à côté de la puce.","Combina 3 fichas o más del color requerido en horizontal o en vertical para darle energía al héroe. El número de fichas necesarias se indica junto a la ficha."),
				new Lang("match3_tutorial2", "Теперь ход противника. Каждый удачный ход противник отнимает энергию. Каждый ваш удачный ход отнимает жизненную силу у противника. ","Now it's the enemy's turn. On each successful turn, your enemy takes energy from you. Every successful move you make takes energy from your enemy.","Jetzt ist es der Feind. Bei jeder erfolgreichen Wendung nimmt Ihr Feind Energie von Ihnen. Jeder erfolgreiche Umzug, den Sie machen, nimmt Energie von Ihrem Feind an.","Maintenant c'est le tour de l'ennemi. À chaque tour réussie, votre ennemi prend de l'énergie de votre part. Chaque mouvement réussi que vous faites prend de l'énergie de votre ennemi.","Ahora es el turno del enemigo. En cada ataque exitoso, el enemigo toma tu energía. Cada vez que tu movimiento es exitoso, tomas la energía del enemigo."),
				new Lang("task_buildbridge2", "Починить мост","Repair the bridge","Die Brücke reparieren","Réparer le pont","Reparar el puente"),
				new Lang("camp_mage_portal_1", "Все части другого измерения связаны порталами. Чтобы добраться до тёмного мага, придётся найти портал и открыть его.","We mustn't forget why we're here. Keep searching for the Dark Magician. Somewhere in this forest, there must be a magical portal. We must find it.","Wir dürfen nicht vergessen, warum wir hier sind. Suchen Sie weiter nach dem dunklen Magier. Irgendwo in diesem Wald muss ein magisches Portal sein. Wir müssen es finden.","Nous ne devons pas oublier pourquoi nous sommes ici. Continuez à chercher le magicien sombre. Quelque part dans cette forêt, il doit y avoir un portail magique. Nous devons le trouver.","No debemos olvidar por qué estamos aquí. Sigamos buscando al Mago Oscuro. En algún lugar del bosque debe haber un portal mágico. Encuéntralo."),
				new Lang("task_findportal", "Найти портал","Find the portal","Finde das Portal","Trouver le portail","Encontrar el portal"),
				new Lang("task_fightent", "Победить живое дерево","Fight the living tree","Kampf den lebenden Baum","Combattre l'arbre vivant","Luchar contra el árbol viviente"),
				new Lang("level1_dwarf_ent", "Почему это дерево хочет напасть на нас? Живые деревья обычно не агрессивны, хоть и хранители леса. Здесь явно замешана тёмная магия. ","What a monster !? A living tree? Strange -- I was told that living trees were good creatures, but the Dark Magician must be changing them. This one is clearly unfriendly.","Was für ein Monster!? Ein lebendiger Baum? Seltsam - Mir wurde gesagt, dass lebende Bäume gute Kreaturen waren, aber der dunkle Magier muss sie ändern. Dieser ist eindeutig unfreundlich.","Quel monstre!? Un arbre vivant? Étrange - on m'a dit que les arbres vivants étaient de bonnes créatures, mais le magicien sombre doit les changer. Celui-ci est clairement hostile.","¿¡Qué monstruo!? ¿Un árbol vivo? ¿Por qué el Mago Oscuro convierte a los árboles? He oído que los árboles vivos son criaturas buenas, pero este es claramente hostil."),
				new Lang("level1_mage_portal_1", "А вот и портал. Тёмный маг использует их для путешествий между отдалёнными местами своего измерения. Чтобы открыть портал, нам понадобится специальное зелье - Зелье Телепортации. Давайте вернёмся в лагерь, и я покажу, как сварить это зелье.","This must be the portal the Dark Magician uses to travel between distant parts of his dimension. But opening the portal will require a magical Potion of Teleportation. Let's go back to the camp and I'll show you how to prepare it.","Dies muss das Portal sein, das der dunkle Magier verwendet, um zwischen entfernten Teilen seiner Dimension zu reisen. Das Öffnen des Portals erfordert jedoch einen magischen Trank der Teleportation. Gehen wir zurück ins Lager und ich zeige Ihnen, wie Sie es vorbereiten können.","Cela doit être le portail que le magicien sombre utilise pour vous déplacer entre des parties lointaines de sa dimension. Mais l'ouverture du portail nécessitera une potion magique de téléportation. Revenons au camp et je vais vous montrer comment la préparer.","Aquí está el portal. El Mago Oscuro lo utiliza para viajar entre lugares distantes de su dimensión. Activar el portal requerirá una poción especial - Poción de Teletransportación. Volvamos al campamento y te mostraré cómo hacerla."),
				new Lang("task_openportal", "Открыть портал","Open the portal","Das Portal öffnen","Ouvrir le portail","Abrir el portal"),
				new Lang("tent_tutorial", "Перетащите листья травы направо, в ячейку с иконкой воды, чтобы начать делать воду.","Drag grass leaves to the right, into a cell with a water icon to make water.","Ziehen Sie Grasblätter nach rechts, in eine Zelle mit einer Wassersymbol, um Wasser herzustellen.","Faites glisser les feuilles d'herbe vers la droite, dans une cellule avec une icône d'eau pour faire de l'eau.","Arrastra las hojas de hierba hacia la derecha, a una celda con un icono de agua para hacer agua."),
				new Lang("openportal", "Открыть","Open","Offen","Ouvert","Abierto"),
				new Lang("camp_mage_campfire_3", "Отличный урожай картофеля! Давайте теперь приготовим пюре.","An excellent harvest! Now, who'd like some mashed potatoes?","Eine ausgezeichnete Ernte! Jetzt, der mögen einige Kartoffelpüree?","Une excellente récolte! Maintenant, qui aimerait des pommes de terre purée?","¡Excelente cosecha! Ahora vamos a preparar el puré de patatas."),
				new Lang("camp_mage_campfire_4", "Ах, какой аромат у этого пюре! Как аппетитно оно выглядит! Несите скорей его в телегу, а я дам вам что-то ценное. Например у меня есть перо феникса.","The mashed potatoes look delicious -- you can cook for me every day! Tap on the wagon to trade for something valuable. I have a rare phoenix feather for trade.","Die Kartoffelpüree sehen lecker aus - Sie können jeden Tag für mich kochen! Tippen Sie auf den Wagen, um etwas wertvoll zu handeln. Ich habe eine seltene Phoenix-Feder für den Handel.","Les pommes de terre purée ont l'air délicieux - vous pouvez cuisiner pour moi tous les jours! Appuyez sur le wagon pour échanger quelque chose de précieux. J'ai une plume de Phoenix rare pour le commerce.","El puré de patatas se ve muy sabroso, estoy dispuesto a pedírtelo todos los días. Haz clic en el carro para cambiar por algo valioso."),
				new Lang("wagon1_tutorial", "Перетащите пюре направо, чтобы обменять его на Перо Феникса","Drag the mashed potatoes to the right to trade them for a Phoenix Feather.","Ziehen Sie die Kartoffelpüree nach rechts, um sie für eine Phoenix-Feder zu tauschen.","Faites glisser les pommes de terre purée vers le droit de les échanger pour une plume de Phoenix.","Arrastra el puré a la derecha para cambiarlo por la Pluma de Fénix."),
				new Lang("dailybonus", "Ежедневный бонус","Daily bonus","Täglicher Bonus","Bonus quotidien","Bonus diario"),
				new Lang("adventurerchest", "Сундуки исследователя","Adventurer chests","Abenteurer Truhen","Coffres d'aventurier","Cofres del aventurero"),
				new Lang("dailybonus_desc", "Заходите в игру каждый день и на 20-й день получите сундук с полезными вещами.","Play the game every day, and on the 20th day get a chest full of useful items.","Spielen Sie das Spiel jeden Tag und erhalten Sie am 20. Tag eine Truhe voller nützlicher Gegenstände.","Jouez au jeu tous les jours et le 20ème jour, obtenez une poitrine pleine d'objets utiles.","Juega todos los días y al vigésimo día consigue un cofre lleno de objetos útiles."),
				new Lang("adventurerchest_desc", "Чем больше вы играете, тем больше бонусов получаете.","Keep playing the game to receive more great bonuses.","Spielen Sie das Spiel weiter, um mehr tolle Boni zu erhalten.","Continuez à jouer au jeu pour recevoir plus de bons bonus.","Sigue jugando para recibir más bonificaciones."),
				new Lang("allchestscleared", "Все сундуки на сегодня собраны. ","All chests are collected for today.","Alle Truhen werden für heute gesammelt.","Tous les coffres sont collectés pour aujourd'hui.","Todos los cofres fueron recolectados por hoy."),
				new Lang("day", "День","Day","Tag","Jour","Día"),
				new Lang("task_growmandragora", "Вырастить мандрагору","Grow mandrake","Mandrake wachsen","Faire pousser du mandrageur","Crecer mandrágora"),
				new Lang("task_buildbridge3", "Починить мост","Repair the bridge","Die Brücke reparieren","Réparer le pont","Reparar el puente"),
				new Lang("level1_mage_portal_2", "Отлчино! Вы открыли портал! Теперь вы можете перемещаться по измерению Темного Мага. Найдите вошлебное существо и оно проведет вас.","Perfect! You've managed to open the portal. Now you can travel between different locations in this dimension. Search for a magical creature that can help you in your adventure.","Perfekt! Sie haben es geschafft, das Portal zu öffnen. Jetzt können Sie zwischen verschiedenen Orten in dieser Dimension zurücklegen. Suchen Sie nach einer magischen Kreatur, die Ihnen in Ihrem Abenteuer helfen kann.","Parfait! Vous avez réussi à ouvrir le portail. Maintenant, vous pouvez voyager entre différents emplacements de cette dimension. Recherchez une créature magique qui peut vous aider dans votre aventure.","¡Perfecto! Has conseguido abrir el portal. Ahora puedes viajar en esta dimensión entre diferentes destinos. Encuentra la criatura mágica y te ayudará en tu aventura."),
				new Lang("level2_girl_1", "Мне кажется, Райан, что мы по-прежнему в зачарованном лесу. Но в этой части леса  всё как будто ещё сильнее пропитано магией.","I think we're still in the magic forest, but we're hopelessly lost. Let's take a look around.","Ich denke, wir sind immer noch im magischen Wald, aber wir sind hoffnungslos verloren. Schauen wir uns einen Blick auf.","Je pense que nous sommes toujours dans la forêt magique, mais nous sommes désespérément perdus. Jetons un coup d'oeil.","Parece que todavía estamos en el bosque mágico. Vamos a echar un vistazo, pero definitivamente estamos perdidos."),
				new Lang("level2_dwarf_1", "Верховный чародей упоминал о волшебном существе, живущем неподалеку. Давай попробуем его отыскать.","Orius mentioned something about a magical creature -- maybe we can find it.","Orius erwähnte etwas über eine magische Kreatur - vielleicht können wir es finden.","Orius a mentionné quelque chose sur une créature magique - peut-être que nous pouvons le trouver.","Nuestro hechicero me habló de una criatura mágica, vamos a encontrarla."),
				new Lang("task_findfairy", "Найти магическое существо","Find the magical creature","Finde die magische Kreatur","Trouver la créature magique","Encuentra una criatura mágica"),
				new Lang("level2_fairy_1", "Ой! Кто вы?!","Oh! Hello...Who are you?","Oh! Hallo wer bist du?","Oh! Bonjour qui êtes-vous?","¡Oh! ¡¿Quiénes son?!"),
				new Lang("level2_girl_2", "Мы...","We're looking for...","Wir suchen nach...","Nous recherchons...","Somos..."),
				new Lang("level2_girl_3", "Постой! Мы не причиним тебе вреда! Уфф, кажется, это фея, и она испугалась. Давай догоним её и всё объясним.","Wait! Don't leave -- we won't harm you! It looked like a fairy, but she was afraid of us. Let's try to find her and explain everything.","Warten! Gehen Sie nicht - wir schaden Ihnen nicht! Es sah aus wie eine Fee, aber sie hatte Angst vor uns. Versuchen wir, sie zu finden und alles zu erklären.","Attendre! Ne partez pas - nous ne vous ferons pas de mal! Cela ressemblait à une fée, mais elle avait peur de nous. Essayons de la trouver et d'expliquer tout.","¡Espera! ¡No te haremos daño! Parece ser un hada, pero estaba asustada. Vamos a encontrarla y explicarle todo."),
				new Lang("level2_dwarf_2", "Пожар в лесу! Нужно быстрее потушить его!","But first we have to extinguish the fire; otherwise this house will burn down.","Aber zuerst müssen wir das Feuer löschen; Ansonsten brennt dieses Haus nieder.","Mais il faut d'abord éteindre le feu; Sinon, cette maison va brûler.","Primero hay que apagar el fuego, de lo contrario esta casa arderá."),
				new Lang("task_extinguishfire", "Потушить пожар","Extinguish the fire","Das Feuer löschen","Éteindre le feu","Extinguir el fuego"),
				new Lang("level2_girl_4", "Теперь давай отыщем фею.","Now let's find that fairy.","Nun finden wir diese Fee.","Maintenant, trouvons cette fée.","Ahora vamos a encontrar al hada."),
				new Lang("task_findfairy2", "Догнать фею","Find the fairy","Finde die Fee","Trouver la fée","Encuentra al hada"),
				new Lang("level2_girl_5", "Подожди! Не бойся, мы не причиним тебе вреда.","Don't be afraid, we won't hurt you.","Fürchte dich nicht, wir werden dich nicht verletzen.","N'ayez pas peur, nous ne vous ferons pas de mal.","No tengas miedo de nosotros, no te haremos daño."),
				new Lang("level2_fairy_2", "Кто вы?  И что здесь делаете?","Who are you?","Wer bist du?","Qui êtes vous?","¿Quiénes son?"),
				new Lang("level2_girl_6", "Я Илина, а это Райан. Мы ищем тёмного мага - Мирреля. Он погубил наше королевство. Но, похоже, мы заблудились. Мы кое-что узнали о вас и ваших способностях. Прошу, помоги нам.","We're searching for an evil Dark Magician -- we must put an end to his terrible spells forever. But it looks like we're lost. Our friend told us about you and your abilities.","Wir suchen nach einem bösen dunklen Magier - wir müssen seinen schrecklichen Zaubers für immer ein Ende setzen. Aber es sieht so aus, als wären wir verloren. Unser Freund erzählte uns von Ihnen und Ihren Fähigkeiten.","Nous recherchons un magicien diabolique malade - nous devons mettre fin à ses terribles sorts pour toujours. Mais on dirait que nous sommes perdus. Notre ami nous a parlé de vous et de vos capacités.","Estamos buscando a un Mago Oscuro para acabar con sus atrocidades para siempre. Pero parece que estamos perdidos. Nuestro amigo nos habló de ti y de tus habilidades."),
				new Lang("level2_fairy_3", "Тёмный маг заколдовал почти всех магических существ в наших краях. И теперь они нападают на путников. В этих лесах больше нет света и гармонии.","The Dark Magician you're seeking has cast a spell on all the magical beings in our forests. Once everything here was light and peaceful But now, travelers are attacked!","Der dunkle Magier, den Sie suchen, hat einen Zauber auf alle magischen Wesen in unseren Wäldern geworfen. Sobald alles hier hell und friedlich war, aber jetzt werden Reisende angegriffen!","Le magicien sombre que vous recherchez a lancé un sort sur tous les êtres magiques de nos forêts. Une fois que tout était léger et paisible, mais maintenant, les voyageurs sont attaqués!","El Mago Oscuro hechizó a todos los seres mágicos de nuestros bosques. Y ahora atacan a los viajeros. Se acabó la luz y la tranquilidad en nuestros bosques."),
				new Lang("level2_fairy_4", "Я подскажу вам путь к тёмному магу, но сначала помогите мне справиться с пожарами в лесу. Пока они не уничтожили всё живое тут."," And now, things here are getting worse and worse every day. Look -- some monster just set fire to my house! Help me put it out, and I'll help you."," Und jetzt werden Dinge hier schlimmer und schlimmer jeden Tag. Schau - ein monster setze gerade mein haus feuer! Hilf mir, es auszudrücken, und ich werde dir helfen."," Et maintenant, les choses ici s'agrandissent et pire chaque jour. Regardez - un monstre vient de mettre le feu à ma maison! Aidez-moi à me sortir, et je vous aiderai.","Pero antes de ayudarte, ayúdame a apagar el fuego. Algún monstruo acaba de iniciar el fuego. Todos los días las cosas aquí son cada vez peores."),
				new Lang("level2_dwarf_3", "По дороге сюда мы потушили пожар.","We've already extinguished the fire.","Wir haben das Feuer bereits gelöscht.","Nous avons déjà éteint le feu.","Ya se apagó el fuego."),
				new Lang("level2_fairy_5", "Благодарю вас. Но прошу ещё помочь мне починить мой дом.","Well then, help me repair my house, and I'll be your guide.","Nun, hilf mir, mein Haus zu reparieren, und ich werde dein Guide sein.","Bien alors, aidez-moi à réparer ma maison et je serai votre guide.","Bien, ayúdame a reparar mi casa, y te guiaré."),
				new Lang("task_fixhouse", "Починить дом","Repair the house","Das Haus reparieren","Réparer la maison","Reparar la casa"),
				new Lang("task_fightwolf2", "Победить волка","Defeat the wolf","Besiege den Wolf","Vaincre le loup","Derrotar al lobo"),
				new Lang("glass", "Осколки","Shards","Scherben","Fragments","Grava"),
				new Lang("stonedust", "Щебень","Crushed stone","Schotter","Pierre concassée","Grava"),
				new Lang("sawdust", "Опилки","Sawdust","Sägespäne","Sciure","Serrín"),
				new Lang("stone", "Камень","Stone","Stein","Pierre","Piedra"),
				new Lang("nails", "Гвозди","Nails","Nägel","Clous","Clavos"),
				new Lang("cloth", "Ткань","Fabric","Stoff","en tissu","Tela"),
				new Lang("hook", "Крюк","Grappling hook","Greifenhaken","Grappin","Gancho de agarre"),
				new Lang("quartz", "Кварц","Quartz","Quarz","Quartz","Cuarzo"),
				new Lang("metal", "Железо","Iron ore","Eisenerz","Minerai de fer","Mineral de hierro"),
				new Lang("treasures", "Сокровища мага","Sorcerer's treasures","Zauberer-Schätze","Trésors de sorcier","Tesoros del hechicero"),
				new Lang("level2_girl_7", "Маг говорил что иногда у него можно выменивать редкие предметы. Для ремонта нам понадобится ткань. Давай обменяем её у мага.","Sometimes we can trade with Orius to obtain rare items from him. We'll need some fabric to repair the house...let's trade for it.","Manchmal können wir mit Orius handeln, um seltene Gegenstände von ihm zu erhalten. Wir brauchen etwas Stoff, um das Haus zu reparieren ... lass uns danach handeln.","Parfois, nous pouvons échanger avec l'ORIUS pour obtenir des objets rares de lui. Nous aurons besoin d'un peu de tissu pour réparer la maison ... échangons-le pour cela.","Nuestro hechicero mencionó que a veces podemos intercambiar objetos raros con él. Para reparar la casa necesitaremos tela. Vamos a intercambiarla."),
				new Lang("task_trade", "Поменяться с магом","Trade fabric with Orius","Handelsgewebe mit orius","Trade Trade avec Orius","Comerciar con el hechicero"),
				new Lang("task_tradefeather", "Поменяться с магом","Trade mashed potatoes to phoenix feather","Handel Kartoffelpüree an Phoenix-Feder","Échanger des pommes de terre à Phoenix Feather","Comerciar con el hechicero"),
				new Lang("level2_fairy_6", "Благодарю вас, друзья мои. Теперь я расскажу вам, как найти тёмного мага. Путь вам укажет магический компас. Но чтобы активировать его, понадобится много железной руды. Соберите её.","Thank you, my friends. Now I can help you find the Dark Magician. To move in the Dark Magician's dimension, you must activate this magic compass. But to do that, you'll need a lot of iron ore. You must collect it first ","Danke meine Freunde. Jetzt kann ich Ihnen helfen, den dunklen Magier zu finden. Um sich in der Dimension des dunklen Magiers zu bewegen, müssen Sie diesen magischen Kompass aktivieren. Aber dafür brauchen Sie viel Eisenerz. Sie müssen es zuerst sammeln","Merci mes amis. Maintenant, je peux vous aider à trouver le magicien sombre. Pour vous déplacer dans la dimension du magicien sombre, vous devez activer cette compas magique. Mais pour faire cela, vous aurez besoin de beaucoup de minerai de fer. Vous devez la collecter en premier","Gracias, amigos míos. Ahora les diré cómo encontrar al Mago Oscuro. Para moverse en la dimensión del Mago Oscuro, deben activar la brújula mágica. Necesitarán mucho mineral de hierro. Primero recoge un poco de mineral de hierro."),
				new Lang("task_collectiron1", "Соберите железную руду","Collect iron ore","Eisenerz sammeln","Collecter le minerai de fer","Recoger el mineral de hierro"),
				new Lang("level2_fairy_7", "Нам понадобится много руды","We need more iron ore.","Wir brauchen mehr Eisenerz.","Nous avons besoin de plus de minerai de fer.","Necesitamos más mineral de hierro."),
				new Lang("task_collectiron2", "Соберите железную руду","Collect iron ore","Eisenerz sammeln","Collecter le minerai de fer","Recoger el mineral de hierro"),
				new Lang("level2_fairy_8", "Нужно еще немного руды.","We need just a little more iron ore. ","Wir brauchen nur ein wenig mehr Eisenerz.","Nous n'avons besoin qu'un peu plus de minerai de fer.","Necesitamos un poco más de mineral de hierro."),
				new Lang("task_collectiron3", "Соберите железную руду","Collect iron ore","Eisenerz sammeln","Collecter le minerai de fer","Recoger el mineral de hierro"),
				new Lang("level2_fairy_9", "Компас находится у северных границ нашего леса. Вот только вам придётся пересечь бурную реку. У меня была небольшая лодка, но она, к сожалению, сломалась.","Now I'll show you where the compass lies hidden. We have to reach the northern borders of our forest. To get there, we need to cross a wild river. I had a small boat, but unfortunately it's damaged.","Jetzt zeige ich Ihnen, wo der Kompass verborgen liegt. Wir müssen die nördlichen Grenzen unseres Waldes erreichen. Um dorthin zu gelangen, müssen wir einen wilden Fluss überqueren. Ich hatte ein kleines Boot, aber leider ist es beschädigt.","Maintenant, je vais vous montrer où se trouve la boussole cachée. Nous devons rejoindre les frontières du nord de notre forêt. Pour y arriver, nous devons traverser une rivière sauvage. J'ai eu un petit bateau, mais malheureusement, il est endommagé.","Ahora te mostraré dónde está la brújula. Tenemos que llegar a los límites del norte de nuestro bosque. Para ello, tenemos que cruzar el río áspero. Tenía un pequeño bote, pero desafortunadamente está roto."),
				new Lang("level2_fairy_10", "Давайте доберёмся до реки. Надеюсь, вы сможете починить лодку.","Let's head for the river and find the boat. I hope you can fix it.","Lass uns auf den Fluss gehen und das Boot finden. Ich hoffe, Sie können es reparieren.","Rendez-vous pour la rivière et trouvons le bateau. J'espère que vous pouvez le réparer.","Vamos al río a buscar el bote. Espero que puedas arreglarlo."),
				new Lang("task_fixboat", "Починить лодку","Repair the boat.","Das Boot reparieren","Réparer le bateau.","Arreglar el bote"),
				new Lang("level2_fairy_11", "А теперь нужно перебраться на другой берег и найти магический компас.","Great! Now we can cross the river and find the compass.","Groß! Jetzt können wir den Fluss überqueren und den Kompass finden.","Génial! Maintenant, nous pouvons traverser la rivière et trouver la boussole.","¡Genial! Pasemos el río y encontremos la brújula."),
				new Lang("level2_fairy_12", "Что это?!  Горящее живое дерево?! Так вот из-за чего эти пожары в лесу!\nПрошу вас, друзья, помогите с ним справиться, иначе мы обречены!","What on earth? It's a living tree, but it's ablaze! There's no end to the Dark Magician's evil. We must do something, otherwise the tree will set fire to the entire forest!","Was in aller Welt? Es ist ein lebendiger Baum, aber es ist ein Blöze! Es gibt kein Ende des Dunklen Magiers Bösen. Wir müssen etwas tun, sonst wird der Baum den gesamten Wald in Brand bringen!","Quoi sur terre? C'est un arbre vivant, mais c'est un éclat! Il n'y a pas de fin au mal du magicien sombre. Nous devons faire quelque chose, sinon l'arbre mettra le feu à toute la forêt!","¿¡Qué es eso!? ¡¿Un árbol vivo en llamas?! Necesitamos urgentemente ocuparnos de él, de lo contrario quemará todo el bosque. El Mago Oscuro ha cruzado todos los límites."),
				new Lang("task_fightfireent", "Победить огненное дерево","Fight the fire tree","Kampf den Feuerbaum","Combattre le feu","Lucha contra el árbol de fuego"),
				new Lang("level2_fairy_13", "Мы уже близко, я чувствую это.","I feel that we're getting very close.. Let's keep searching...","Ich habe das Gefühl, dass wir sehr nahe kommen .. Lass uns weiter suchen ...","Je sens que nous devons très près .. continue de chercher ...","Estamos muy cerca, lo siento. Vamos a continuar nuestra búsqueda."),
				new Lang("task_findcompass1", "Найти компас","Find the compass","Den Kompass finden.","Trouver la boussole","Encuentra la brújula"),
				new Lang("task_findcompass2", "Найти компас","Find the compass","Den Kompass finden.","Trouver la boussole","Encuentra la brújula"),
				new Lang("task_fixcompass", "Починить компас","Fix the compass","Den Kompass fixieren.","Fixer la boussole","Arregla la brújula"),
				new Lang("level2_fairy_14", "Вот он, магический компас. Это древний артефакт, и тёмная магия ещё не успела его осквернить. Но вам нужно его активировать.","The compass -- here it is! Now it has to be made to work.","Der Kompass - hier ist es! Jetzt muss es gemacht werden, um zu arbeiten.","La boussole - ici c'est! Maintenant, il faut faire du travail.","Aquí está la brújula. Ahora tienes que arreglarla."),
				new Lang("level2_fairy_15", "Невероятно! Как давно компас был сломан. Но теперь, он укажет вам дорогу в логово мага.","Wonderful -- you were able to get it working. Now you're one step closer to confronting the Dark Magician.","Wunderbar - Sie konnten es arbeiten lassen. Jetzt bist jetzt ein Schritt näher, um den dunklen Magier zu konfrontieren.","Merveilleux - vous avez pu le faire fonctionner. Maintenant, vous êtes un pas de plus près de confronter le magicien sombre.","Increíble, fuiste capaz de arreglarla. Ahora estás un paso más cerca de la victoria sobre el Mago Oscuro."),
				new Lang("level2_fairy_16", "Удачи, друзья мои! Увы, я не могу пойти с вами, но я уверена, что вы справитесь со всеми препятствиями на вашем пути!","I can go no farther -- you must continue your search without me.  Please help save our forest from the Dark Magician -- good luck!","Ich kann nicht weiter gehen - Sie müssen Ihre Suche ohne mich fortsetzen. Bitte helfen Sie, unseren Wald aus dem dunklen Magier zu retten - viel Glück!","Je ne peux pas aller plus loin - vous devez continuer votre recherche sans moi. S'il vous plaît, aidez à sauver notre forêt du magicien sombre - bonne chance!","Por favor, continúa tu búsqueda y ayuda a salvar nuestro bosque del Mago Oscuro. No puedo acompañarte más, pero buena suerte."),
				new Lang("task_openportal_level2", "Открыть портал","Open the portal","Das Portal öffnen","Ouvrir le portail","Abrir el portal"),
				new Lang("task_placewagon", "Разместить телегу","Place the wagon","Platzieren Sie den Wagen","Placer le wagon","Colocar el vagón"),
				new Lang("task_placecampfire", "Разместить очаг","Place the campfire","Platzieren Sie das Lagerfeuer","Placez le feu de camp","Coloque la fogata"),
				new Lang("task_placecauldron", "Разместить котел","Place the cauldron","Den Kessel legen","Placez le chaudron","Colocar el caldero"),
				new Lang("level3_dwarf_1", "Где мы? Мне так жарко, и очень хочется пить!","Where are we? It's so hot and I am very thirsty!","Wo sind wir? Es ist so heiß und ich bin sehr durstig!","Où sommes-nous? C'est tellement chaud et j'ai très soif!","¿Dónde estamos? ¡Hace mucho calor y soy muy sediento!"),
				new Lang("level3_girl_1", "Похоже мы все ближе и ближе к Миреллю. Ты слышишь? Кто то зовет на помощь!","It looks like we are getting closer and closer to Mirell. Do you hear? Someone is calling for help!","Es sieht so aus, als wären wir näher an Mirell näher. Hörst du? Jemand ruft um Hilfe!","On dirait que nous nous rapprochions de plus près de Mirell. Entendez-vous? Quelqu'un appelle de l'aide!","Parece que nos estamos acercando y más cerca de Mirell. ¿Tu escuchas? ¡Alguien está pidiendo ayuda!"),
				new Lang("task_findvendor", "Узнать, кто зовет на помощь","Find who yells for help","Finden Sie, wer schreit, um Hilfe zu helfen","Trouvez qui crie de l'aide","Encuentra quién grita para pedir ayuda."),
				new Lang("level3_vendor_1", "Кто вы? Помогите мне, произошло непоправимое, мой единственный и ненаглядный верблюд был похищен! Я как обычно пас его и что то схватило и утощило его!","Who you are? Help me, something awful happened, my camel was stolen! I walked with may camel as usual and something grabbed and dragged him away!","Wer du bist? Hilf mir, etwas Schreckliches ist passiert, mein Kamel wurde gestohlen! Ich ging mit dem Mai-Kamel wie üblich und etwas packte und schleppte ihn weg!","Qui tu es? Aidez-moi, quelque chose d'horrible arrivé, mon chameau a été volé! J'ai marché avec mai chameau comme d'habitude et quelque chose qui l'attrapa et l'a traîné!","¿Quien eres? ¡Ayúdame, algo horrible sucedió, mi camello fue robado! ¡Caminé con May May Camel como de costumbre y algo lo agarró y lo arrastró!"),
				new Lang("level3_girl_2", "Не волнуйся, мы найдем твоего верблюда, но где мы?","Don't worry, we'll find your camel, but where are we?","Mach dir keine Sorgen, wir finden dein Kamel, aber wo sind wir?","Ne vous inquiétez pas, nous trouverons votre chameau, mais où sommes-nous?","No te preocupes, encontraremos tu camello, pero ¿dónde estamos?"),
				new Lang("level3_vendor_2", "О вы находитесь на Великом Плато! Все было прекрасно, до тех пор пока темный маг не уничтожил хранителей ветра из вечного сна проснулись темные силы.","Oh, you are at the Great Plateau! Everything was fine, until the Dark Magician destroyed the Keepers of the Wind and dark forces awoke.","Oh, du bist im großen Plateau! Alles war in Ordnung, bis der dunkle Magier zerstörte die Hüter des Windes und die dunklen Kräfte erwachte.","Oh, tu es au grand plateau! Tout allait bien, jusqu'à ce que le magicien sombre ait détruit les gardiens du vent et des forces sombres se réveillent.","¡Oh, estás en la Gran Plateau! Todo estaba bien, hasta que el mago oscuro destruyó a los guardianes del viento y las fuerzas oscuras se despertaron."),
				new Lang("level3_girl_3", "Хорошо, показывай нам где ты видел своего верблюда последний раз.","Okay, show us where you last saw your camel.","Okay, zeige uns, wo Sie zuletzt Ihr Kamel gesehen haben.","Ok, montrez-nous où vous avez vu votre chameau.","Está bien, muéstranos dónde viste por última vez tu camello."),
				new Lang("level3_vendor_3", "Вот тут, темные пещеры, мы старались туда не приближаться, но он очень непослушный. Найдите его, прошу вас! Но я с вами не пойду!","Here, the Dark caves, we are tried not to approach there, but he is very naughty. Find him, please! But I am not coming with you!","Hier sind die dunklen Höhlen, wir sind versucht, dort nicht zu nähern, aber er ist sehr unartig. Finden Sie ihn bitte! Aber ich komme nicht mit dir!","Ici, les grottes sombres, nous sommes essayés de ne pas aborder là-bas, mais il est très coquiné. Trouvez-le, s'il vous plaît! Mais je ne viens pas avec toi!","Aquí, las cuevas oscuras, nos intentamos no acercarse allí, pero es muy travieso. ¡Encuéntralo, por favor! ¡Pero no voy a venir contigo!"),
				new Lang("task_findcaves", "Найти пещеру","Find entrance to the cave","Eingang zur Höhle finden","Trouver l'entrée de la grotte","Encontrar entrada a la cueva"),
				new Lang("level3_dwarf_2", "Вот и пещера! Я что то слышу, но это явно не верблюд, может верблюда там нет?","Here is the cave! I can hear something, but it's clearly not a camel, maybe the camel isn't there?","Hier ist die Höhle! Ich kann etwas hören, aber es ist eindeutig kein Kamel, vielleicht ist das Kamel nicht da?","Voici la grotte! Je peux entendre quelque chose, mais ce n'est clairement pas un chameau, peut-être que le chameau n'est pas là?","Aquí está la cueva! Puedo escuchar algo, pero claramente no es un camello, tal vez el camello no está allí?"),
				new Lang("level3_girl_4", "Не бойся, Райен. Я все время буду с тобой!","Fear not, Ryan. I'll be with you all the time!","Angst nicht, Ryan. Ich bin die ganze Zeit bei dir!","Ne craignez pas, ryan. Je serai avec toi tout le temps!","No teme, Ryan. Estaré contigo todo el tiempo!"),
				new Lang("task_findcamel", "Найте верблюда","Find the camel","Finde das Kamel","Trouver le chameau","Encontrar el camello"),
				new Lang("level3_girl_5", "Вот это монстр! Не зря ты боялся! Ничего, хорошо, что я знаю пару приемов! Верблюд будет спасен!","What a monster! No wonder you were afraid! It's good that I know a couple of tricks! The camel will be saved!","Was für ein Monster! Kein Wunder, dass Sie Angst hatten! Es ist gut, dass ich ein paar Tricks kenne! Das Kamel wird gerettet!","Quel monstre! Pas étonnant que tu aies peur! C'est bien que je connaisse quelques astuces! Le chameau sera sauvé!","¡Qué monstruo! ¡No es de extrañar que tengas miedo! ¡Es bueno que conozca un par de trucos! ¡El camello será salvo!"),
				new Lang("task_fightscorpion", "Победить скорпиона","Fight the scorpion","Den Skorpion bekämpfen","Combattre le scorpion","Luchar contra el escorpión"),
				new Lang("level3_girl_6", "Вот и выход из пещеры, но для начала нам надо найти верблюда. Я уже слышу его.","Here is the exit from the cave, but first we need to find the camel. I can already hear his sound.","Hier ist der Ausgang aus der Höhle, aber zuerst müssen wir das Kamel finden. Ich kann schon seinen Klang hören.","Voici la sortie de la grotte, mais nous devons d'abord trouver le chameau. Je peux déjà entendre son son.","Aquí está la salida de la cueva, pero primero debemos encontrar el camello. Ya puedo escuchar su sonido."),
				new Lang("level3_girl_7", "Ну вот, а ты переживал, мы смогли с ним справиться. Продолжаем поиски верблюда.","Great and you were worried, we were able to defeat this monster! Let's continue to search for the camel.","Toll und Sie waren besorgt, wir konnten dieses Monster besiegen! Lassen Sie uns weiterhin nach dem Kamel suchen.","Super et tu étais inquiet, nous avons pu vaincre ce monstre! Continuons à chercher le chameau.","Genial y estabas preocupado, pudimos derrotar a este monstruo! Continuemos buscando el camello."),
				new Lang("level3_vendor_5", "Вой мой любимый верблюд! Ура он цел, но как он отощал, надо срочно его напоить. А пьет он не воду, а сок очень редких цветущих кактусов. ","This is my beloved camel! Hurray, he is safe now, but how he is dried, we urgently need to give him something to drink. And he drinks not water, but the juice of very rare blooming cactuses.","Das ist mein geliebtes Kamel! Hurra, er ist jetzt sicher, aber wie er getrocknet ist, müssen wir dringend etwas zu trinken geben. Und er trinkt nicht Wasser, sondern der Saft der sehr seltenen blühenden Kaktee.","C'est mon chameau bien-aimé! Hourra, il est en sécurité maintenant, mais comment il est séché, nous avons de toute urgence de lui donner quelque chose à boire. Et il boit pas d'eau, mais le jus de très rares cactus fleurs.","¡Este es mi querido camello! Hurra, está a salvo ahora, pero cómo se seca, necesitamos urgentemente para darle algo a beber. Y él no bebe agua, sino el jugo de cactus florecientes muy raros."),
				new Lang("level3_vendor_6", "Прошу вас соберите как можно больше этих цветов.","Please collect as many of these flowers as possible.","Bitte sammeln Sie so viele dieser Blüten wie möglich.","Veuillez collecter autant de ces fleurs que possible.","Por favor, cobra la mayor cantidad posible de estas flores."),
				new Lang("task_collectcactus", "Собрать цветы кактуса","Collect cactus flowers","Sammeln Sie Kaktusblumen","Recueillir des fleurs de cactus","Recoger flores de cactus"),
				new Lang("level3_vendor_7", "Отлично, теперь нужно сделать сок из этих цветов. У меня в шатре есть специальная машина для изготовления сока.","Great, now we need to make juice from these flowers. I have a special juicing machine in my tent.","Toll, jetzt müssen wir Saft aus diesen Blumen machen. Ich habe eine spezielle Saftmaschine in meinem Zelt.","Génial, maintenant nous devons faire du jus de ces fleurs. J'ai une machine de jus spéciale dans ma tente.","Genial, ahora necesitamos hacer jugo de estas flores. Tengo una máquina de expresión especial en mi tienda."),
				new Lang("task_cactusjuice", "Сделать сок цветов кактуса","Make juice from cactus flowers","Säfte aus Kaktusblumen machen","Faire du jus de fleurs de cactus","Hacer jugo de flores de cactus."),
				new Lang("task_cactuscamel", "Дать сок цветов кактуса","Give cactus juice to the camel","Geben Sie dem Kamel Kaktussaft","Donner du jus de cactus au chameau","Dar jugo de cactus al camello."),
				new Lang("level3_vendor_8", "Отлично, теперь можно дать сок кактуса моему любимомум верблюду.","Please give cactus flowers juice to my camel!","Bitte geben Sie meinem Kamel Kaktus-Blumensaft!","S'il vous plaît donner du jus de fleurs de cactus à mon chameau!","Por favor, dale jugo de flores de cactus a mi camello!"),
				new Lang("cactusjuice", "Сок кактуса","Cactus juice","Kaktussaft.","Jus de cactus","Jugo de cactus"),
				new Lang("cactusflower", "Цветок кактуса","Cactus flower","Kaktus Blume","Fleur de cactus","Flor de cactus"),
				new Lang("icrystal", "Кристалл","Iridescent Crystal","Irisierender Kristall.","Cristal irisé","Cristal iridiscente"),
				new Lang("level3_tent", "Тент","Tent","Zelt","Tente","Tienda"),
				new Lang("level3_vendor_9", "Спасибо друзья! Вам путь лежит через заброшенную гробницу. Вот вход в нее, говорят Миррель разбудил злых духов, захороненных там.","Thank you friends! Your path lies through the abandoned tomb. Here is the entrance to it, they say Mirrel has awakened the evil spirits buried there.","Vielen Dank, Freunde! Dein Weg liegt durch das verlassene Grab. Hier ist der Eingang dazu, sie sagen, dass Mirrel die bösen Geister dort geweckt hat.","Merci mes amis! Votre chemin est à travers la tombe abandonnée. Voici l'entrée de celle-ci, disent-ils que Mirel a réveillé les mauvais esprits enterrés là-bas.","¡Gracias amigos! Tu camino se encuentra a través de la tumba abandonada. Aquí está la entrada a ella, dicen que Lejion ha despertado los espíritus malignos enterrados allí."),
				new Lang("level3_girl_8", "Но ворота закрыты, как вам открыть их?","But the gate is closed, how do we open it?","Aber das Tor ist geschlossen, wie öffnen wir es?","Mais la porte est fermée, comment l'ouvre-t-on?","Pero la puerta está cerrada, ¿cómo lo abrimos?"),
				new Lang("level3_vendor_10", "Давным давно великий маг Ориус закрыл ворота. Ключ есть только у него.","Long ago, the great magician Orius closed the gate. Only he has the key.","Vor langer Zeit schloss der große Magier Orius das Tor. Nur er hat den Schlüssel.","Il y a longtemps, le grand magicien orius a fermé la porte. Seulement il a la clé.","Hace mucho tiempo, el gran mago Orius cerró la puerta. Solo él tiene la llave."),
				new Lang("level3_girl_11", "Ты знаешь Ориуса? Давайте спросим у него про ключ.","Do you know Orius? Let's ask him about the key!","Kennst du Orius? Fragen wir ihn nach dem Schlüssel!","Connaissez-vous l'orie? Demandons-lui de la clé!","¿Conoces a orio? ¡Le preguntemos por la llave!"),
				new Lang("level3_mage_1", "Да друзья, давным давно я закрыл эту гробницу, и меня есть ключ. Я слышал про чудесный сок из цветов кактуса. Не могли бы вы угостить меня им, для моих изысканий он будет очень полезен.","Yes friends, a long time ago I closed this tomb, and I have a key. I heard about the wonderful juice from cactus flowers. Could you make it for me, it will be very useful for my research.","Ja Freunde, vor langer Zeit habe ich dieses Grab geschlossen, und ich habe einen Schlüssel. Ich habe von dem wunderbaren Saft von Kaktusblumen gehört. Könnten Sie es für mich schaffen, es wird sehr nützlich für meine Forschung sein.","Oui des amis, il y a longtemps, j'ai fermé cette tombe et j'ai une clé. J'ai entendu parler du merveilleux jus de fleurs de cactus. Pourriez-vous le faire pour moi, ce sera très utile pour mes recherches.","Sí, amigos, hace mucho tiempo cerré esta tumba, y tengo una llave. Escuché sobre el maravilloso jugo de las flores de cactus. ¿Podría hacerlo para mí, será muy útil para mi investigación?"),
				new Lang("task_cactusjuice2", "Сделать сок цветов кактуса для мага","Make cactus flower juice for Orius","Machen Sie Kaktus-Blumensaft für Oraius","Faire du jus de fleur de cactus pour orius","Hacer jugo de flores de cactus para Orius"),
				new Lang("task_collectcactus2", "Собрать цветы кактуса","Collect cactus flowers","Sammeln Sie Kaktusblumen","Recueillir des fleurs de cactus","Recoger flores de cactus"),
				new Lang("task_tradekey", "Поменять ключ у мага","Trade Tomb's key with Orius","Trade Tomb's Key mit orius","La clé de la tombe commerciale avec Orius","Clave de la tumba de comercio con Orius"),
				new Lang("level3_girl_12", "Отлично, давай поменяем ключ у мага!","Okay, let's trade the key with Orius!","Okay, lass uns den Schlüssel mit Orius tauschen!","Ok, négocions la clé avec Orius!","De acuerdo, vamos a intercambiar la clave con Orius!"),
				new Lang("task_opengate", "Открыть ворота","Open the gate","Öffne das Tor","Ouvre la porte","Abre la puerta"),
				new Lang("task_buildbridge4", "Починить мост","Fix the bridge","Die Brücke reparieren","Fixer le pont","Arreglar el puente"),
				new Lang("magickey", "Ключ от гробницы","Tomb's key","Tomb's Key","Clé de la tombe","Clave de la tumba"),
				new Lang("task_passtomb", "Пройти через гробницу","Pass through the tomb","Durch das Grab gehen","Passer à travers la tombe","Pasar por la tumba"),
				new Lang("level3_vendor_11", "Вам удалось открыть гробницы! Удачи вам в ваших поисках.","You managed to open the tombs! Good luck with your search.","Sie haben es geschafft, die Gräber zu öffnen! Viel Glück mit Ihrer Suche.","Vous avez réussi à ouvrir les tombeaux! Bonne chance dans vos recherches.","¡Has logrado abrir las tumbas! Buena suerte con tu búsqueda."),
				new Lang("level3_girl_13", "Миррель где то рядом! Мы должны спешить!","Mirrel is nearby! We have to hurry!","Mirrel ist in der Nähe! Wir müssen uns beeilen!","Mirel est à proximité! Nous devons nous dépêcher!","¡Mirre está cerca! ¡Tenemos que darnos prisa!"),
				new Lang("task_fightskeleton", "Победить скорпиона","Fight the skeleton","Kampf gegen das Skelett","Combattre le squelette","Luchar contra el esqueleto"),
				new Lang("task_findcatapult", "Найти Мирреля","Find Mirrel","Spiegel finden","Trouver mirel","Encontrar el espejo"),
				new Lang("task_loadcatapult", "Зарядить катапульту","Load the catapult","Laden Sie das Katapult","Charger la catapulte","Cargar la catapulta"),
				new Lang("level3_girl_14", "Смотрите, вот башня Мирреля! Давайте захватим ее!","Look, here is the tower of Mirrel! Let's capture it!","Schau, hier ist der Turm von Mirrel! Lass uns es aufnehmen!","Regardez, voici la tour de Mirel! Capturons-la!","Mira, aquí está la torre del espejo! ¡Vamos a capturarlo!"),
				new Lang("level3_goblin_1", "Не получится! Башня неприступная! Я тут в полной безопасности, а в пустыне вы долго не протянете!","It will not work for you! The tower is indestructible! I'm completely safe here, and you won't alive for long in the desert!","Es wird nicht für dich funktionieren! Der Turm ist unzerstörbar! Ich bin hier völlig sicher, und Sie werden nicht lange in der Wüste leben!","Cela ne fonctionnera pas pour vous! La tour est indestructible! Je suis complètement en sécurité ici, et vous ne vivrez pas longtemps dans le désert!","¡No funcionará para ti! ¡La torre es indestructible! ¡Estoy completamente seguro aquí, y no lo harás vivo por mucho tiempo en el desierto!"),
				new Lang("level3_girl_15", "Вот и посмотрим! Смотрите, катапульта! Давайте развернем ее и направим ее на башню!","Let's see! Look, the catapult! Let's turn it around and point it towards the tower!","Mal sehen! Schau, das Katapult! Lass es uns umdrehen und richten sie in Richtung des Turms!","Voyons! Regardez, la catapulte! Retournons-le et le pointe vers la tour!","¡Veamos! ¡Mira, la catapulta! ¡Vamos a darle la vuelta y señalarlo hacia la torre!"),
				new Lang("level3_goblin_2", "Что вы делаете? Что вы делаете!? Остановитесь!","What are you doing? What are you doing!? Stop!","Was machst du? Was machst du gerade!? Stoppen!","Qu'est-ce que tu fais? Que fais-tu!? Arrêter!","¿Qué estás haciendo? ¿¡Qué estás haciendo!? ¡Detener!"),
				new Lang("level3_mage_2", "Для того чтобы разрушить башню, нам понадобиться ядро из камня, я могу такое изготовить, но мне понадобиться время.","In order to destroy the tower, we need a cannon ball made of stone, I can make one, but I will need time.","Um den Turm zu zerstören, brauchen wir einen Kanonenkugel aus Stein, ich kann einen machen, aber ich werde Zeit brauchen.","Afin de détruire la tour, nous avons besoin d'une boule de canon en pierre, je peux en faire un, mais je vais avoir besoin de temps.","Para destruir la torre, necesitamos una bola de cañón hecha de piedra, puedo hacer una, pero necesitaré tiempo."),
				new Lang("task_makecannonball", "Изготовить ядро у Ориуса","Trade cannon ball with Orius","Handelkanonenkugel mit orius","Trade Cannon Ball avec Orius","Balón de cañón de comercio con Orius"),
				new Lang("task_destroygoblin", "Победить темного мага","Defeat Archmage Mirrel","Besiege Archmage Mirrel","Vaincre Archmage mirel","Derrota de la Derrota de Archomage"),
				new Lang("level3_goblin_3", "Все равно вам не победить, мои силы ничуть не уступают вашим!","It does not matter! You will not win, my energy is inexhaustible thanks to the crystal!","Es ist egal! Sie werden nicht gewinnen, meine Energie ist dank des Kristalls unerschöpflich!","Cela n'a pas d'importance! Vous ne gagnerez pas, mon énergie est inépuisable grâce au cristal!","¡No importa! ¡No ganarás, mi energía es inagotable gracias al cristal!"),
				new Lang("level3_girl_16", "Вот еще один портал, надеюсь он ведет в наше родное измерение!","Here is another portal, I hope it leads to our dimension!","Hier ist ein weiteres Portal, ich hoffe, dass es zu unserer Dimension führt!","Voici un autre portail, j'espère que cela conduit à notre dimension!","Aquí hay otro portal, ¡espero que conduzca a nuestra dimensión!"),
				new Lang("level3_girl_17", "Вот и кристалл, мы победили!","Here is the crystal, we won! Let's get back to our home.","Hier ist der Kristall, wir haben gewonnen! Kommen wir zurück zu unserem Zuhause.","Voici le cristal, nous avons gagné! Revenons chez nous.","¡Aquí está el cristal, ganamos! Volvamos a nuestra casa."),
				new Lang("outro", "Отважные герои смогли одолеть темного мага и восстановить мир и порядок в королевстве Эллея.  По возвращении домой их ждала заслуженная слава и отдых. Но кто знает какие приключения ожидают наших друзей в будущем.","Brave heroes were able to defeat the dark magician and restore peace and order in the Kingdom of Ellya. Upon returning home, they received well-deserved fame and rest. But who knows what adventures await our friends in the future.","Brave Helden konnten den dunklen Magier besiegen und den Frieden und Ordnung im Königreich Ellya wiederherstellen. Bei der Rückkehr nach Hause erhielten sie wohlverdienten Ruhm und Ruhe. Aber wer weiß, welche Abenteuer in der Zukunft auf unsere Freunde warten.","Les héros courageux ont pu vaincre le magicien sombre et rétablir la paix et l'ordre dans le royaume d'Ellya. En retour à la maison, ils ont reçu une renommée bien méritée et reposent. Mais qui sait quelles aventures attendent nos amis à l'avenir.","Abrir el portal"),
				new Lang("task_openportal_level3", "Открыть портал","Open the portal","Das Portal öffnen","Ouvrir le portail","Abrir el portal"),
				new Lang("cannonball", "Оружейное ядро","Cannon ball","Kanonenkugel","Boule de canon","Abrir el portal"),
			};
		}

		/// <summary>
		/// Returns a fresh SheetEnumerator on every call, positioned before the first row. Repeated
		/// or nested foreach loops each keep their own index while all reading the same live _rows
		/// of this instance.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			// The enumerator keeps a reference to this sheet rather than to the array, so a row is
			// fetched at the moment Current is read, not when the enumerator is created.
			return new SheetEnumerator(this);
		}

		/// <summary>
		/// Counts slots, not filled rows: it reports 303 before Init, when every slot is null, and
		/// after it, since the filled list also has 303 entries.
		/// </summary>
		public int Length { get { return _rows.Length; } }

		/// <summary>
		/// Plain array access with no bounds handling of its own. An index outside 0 to Length-1,
		/// such as this[303] or this[-1], throws IndexOutOfRangeException. Before Init, any valid
		/// index returns null.
		/// </summary>
		public Lang this[int index] { get { return _rows[index]; } }

		/// <summary>
		/// Looks a row up by its key with a linear search, so one lookup may compare against all
		/// 303 rows. The named properties reach the same rows by fixed index without that scan.
		/// Keys are compared as stored, so a key that contains dots must be passed with its dots.
		/// </summary>
		public Lang this[string id]
		{
			// Walks _rows from index 0 upward on every call; nothing is cached between lookups, so
			// frequent lookups of the same key repeat the full scan each time.
			get
			{
				// Returns the first row whose id equals the argument and stops there. If two rows
				// ever shared a key, the later one could be reached only by position or through
				// its named property. Before Init the first row is null, so reading its id fails.
				for (int i=0;i< _rows.Length;i++) if (_rows[i].id == id) return _rows[i];
				// A missing key yields null rather than an exception. Callers that read members of
				// the result must check for null first, or test the key with ContainsKey
				// beforehand.
				return null;
			}
		}

		/// <summary>
		/// Runs the same scan and the same comparison as the string indexer, so after Init the two
		/// always agree: ContainsKey(k) is true exactly when this[k] returns a row. Calling
		/// ContainsKey and then the indexer for one key scans the table twice; checking the
		/// indexer's result for null needs only one pass.
		/// </summary>
		public bool ContainsKey(string key)
		{
			// Returns true at the first match. A key that is absent walks all 303 rows before
			// falling through to false.
			for (int i=0;i< _rows.Length;i++) if (_rows[i].id == key) return true;
			// Reached only after every row has been compared, so for this table a miss always
			// costs the full 303 comparisons.
			return false;
		}

		/// <summary>
		/// Returns the internal array itself, not a copy. A caller that assigns into it changes
		/// what the indexers, named properties and enumerator return for everyone. After a later
		/// Init call, the caller's array no longer reflects the sheet.
		/// </summary>
		public Lang[] ToArray()
		{
			// Because the reference is shared, any later change through it is visible to every
			// reader of this sheet.
			return _rows;
		}

		/// <summary>
		/// Picks one row uniformly from every slot, with no filtering, so rows such as version or
		/// the single-letter time units can be returned as readily as dialogue lines.
		/// </summary>
		public Lang Random()
		{
			// With int arguments, UnityEngine.Random.Range excludes the upper bound, so with 303
			// rows the index falls in 0 to 302 and never overruns. It draws from Unity's shared
			// random state and must be called from Unity's main thread. Before Init it returns a
			// null slot.
			return _rows[UnityEngine.Random.Range(0,_rows.Length)];
		}

		/// <summary>
		/// Steps through the owner's rows in array order, starting before the first row as
		/// IEnumerator requires. It is private to SheetLang, so GetEnumerator is the only way to
		/// obtain one.
		/// </summary>
		class SheetEnumerator : System.Collections.IEnumerator
		{
			/// <summary>
			/// Reads t._rows at call time instead of caching a row, so if Init swaps the array
			/// mid-iteration, later reads come from the new array. Before the first MoveNext, idx
			/// is -1 and this throws IndexOutOfRangeException. After MoveNext has returned false,
			/// idx stays on the last slot, so this keeps returning the last row.
			/// </summary>
			public object Current{get {return t._rows[idx];}}
			/// <summary>
			/// The owning sheet, whose _rows is read on every access; it is set once in the
			/// constructor and kept for the enumerator's lifetime.
			/// </summary>
			private SheetLang t;
			/// <summary>
			/// Starts at -1 so that the first MoveNext lands on index 0; Reset restores the same
			/// value.
			/// </summary>
			private int idx = -1;
			/// <summary>
			/// Takes the sheet rather than its array, which lets Current follow a later Init on the
			/// same sheet.
			/// </summary>
			public SheetEnumerator(SheetLang t) { this.t = t; }
			/// <summary>
			/// Advances only while another slot exists. With 303 rows it returns true 303 times,
			/// moving idx from -1 to 302, and returns false on every later call without moving. On
			/// an empty array Length-1 is -1, so the first call already returns false.
			/// </summary>
			public bool MoveNext() { if (idx < t._rows.Length - 1) { idx++; return true; } else return false; }
			/// <summary>
			/// Sets the position back before the first row, so the next MoveNext starts again at
			/// index 0.
			/// </summary>
			public void Reset() { idx = -1; }
		}

		/// <summary>
		/// A timestamp built from explicit fields with milliseconds set to 0. The DateTime
		/// constructor gives it DateTimeKind.Unspecified, so it carries no time zone. It is a
		/// public mutable field, so any holder of the sheet can overwrite it.
		/// </summary>
		public System.DateTime updated = new System.DateTime(2021,08,09,06,40,00,0);
		/// <summary>
		/// Column titles in the same order as the Lang constructor arguments in Init: the key
		/// first, then ru, en, de, fr and es, each prefixed with its type name. The readonly
		/// modifier fixes only the array reference; its elements can still be reassigned.
		/// </summary>
		public readonly string[] labels = new string[]{"string id","string ru","string en","string de","string fr","string es"};
		/// <summary>
		/// Starts as 303 null slots so that Length already reports 303 and int lookups return null
		/// instead of failing on a null array. Every read yields null until Init replaces this
		/// array with the filled one.
		/// </summary>
		private Lang[] _rows = new Lang[303];

		/// <summary>
		/// Index 0, entry 1 of Init's list, keyed "version"; every language column holds the same
		/// text, so the chosen language never changes what it shows.
		/// </summary>
		public Lang version {get {return _rows[0]; }}

		/// <summary>
		/// Index 1, entry 2 in Init, key "watchad"; it gives the same row as this["watchad"] in one
		/// step instead of a scan.
		/// </summary>
		public Lang watchad {get {return _rows[1]; }}

		/// <summary>
		/// Index 2, entry 3 in Init, key "noadspurchase"; it stays correct only while the two
		/// entries before it keep their places.
		/// </summary>
		public Lang noadspurchase {get {return _rows[2]; }}

		/// <summary>
		/// Index 3, entry 4 in Init, key "watchadnotready"; its English, German, French and Spanish
		/// texts run to two sentences where the Russian has one.
		/// </summary>
		public Lang watchadnotready {get {return _rows[3]; }}

		/// <summary>
		/// Index 4, entry 5 in Init, key "fullscreen"; a single short phrase in each of the five
		/// columns.
		/// </summary>
		public Lang fullscreen {get {return _rows[4]; }}

		/// <summary>
		/// Index 5, entry 6 in Init, key "mainmenu"; inserting any entry before it in Init would
		/// make this property return a different row.
		/// </summary>
		public Lang mainmenu {get {return _rows[5]; }}

		/// <summary>
		/// Index 6, entry 7 in Init, key "playgametoearnmore"; the English text ends with a
		/// trailing space, kept as stored.
		/// </summary>
		public Lang playgametoearnmore {get {return _rows[6]; }}

		/// <summary>
		/// Index 7, entry 8 in Init, key "play"; the worked example of index-to-entry counting used
		/// for Init above.
		/// </summary>
		public Lang play {get {return _rows[7]; }}

		/// <summary>
		/// Index 8, entry 9 in Init, key "options"; a one-word label in every column.
		/// </summary>
		public Lang options {get {return _rows[8]; }}

		/// <summary>
		/// Index 9, entry 10 in Init, key "quitgame"; a different row from "quit" at index 44,
		/// which holds a question instead.
		/// </summary>
		public Lang quitgame {get {return _rows[9]; }}

		/// <summary>
		/// Index 10, entry 11 in Init, key "welcome"; every text ends with a colon, so anything
		/// shown after it supplies its own spacing.
		/// </summary>
		public Lang welcome {get {return _rows[10]; }}

		/// <summary>
		/// Index 11, entry 12 in Init, key "clickhere"; it is the row immediately following
		/// "welcome" in Init.
		/// </summary>
		public Lang clickhere {get {return _rows[11]; }}

		/// <summary>
		/// Index 12, entry 13 in Init, key "profilenew"; the first of a run of profile-related keys
		/// through index 19.
		/// </summary>
		public Lang profilenew {get {return _rows[12]; }}

		/// <summary>
		/// Index 13, entry 14 in Init, key "profilecreate".
		/// </summary>
		public Lang profilecreate {get {return _rows[13]; }}

		/// <summary>
		/// Index 14, entry 15 in Init, key "profiledelete"; a single word in every column.
		/// </summary>
		public Lang profiledelete {get {return _rows[14]; }}

		/// <summary>
		/// Index 15, entry 16 in Init, key "profileselect".
		/// </summary>
		public Lang profileselect {get {return _rows[15]; }}

		/// <summary>
		/// Index 16, entry 17 in Init, key "profileremove"; every column is phrased as a question.
		/// </summary>
		public Lang profileremove {get {return _rows[16]; }}

		/// <summary>
		/// Index 17, entry 18 in Init, key "playername"; a short noun in each language.
		/// </summary>
		public Lang playername {get {return _rows[17]; }}

		/// <summary>
		/// Index 18, entry 19 in Init, key "nomore5profiles"; the digit 5 appears inside every
		/// translation, not only in the key.
		/// </summary>
		public Lang nomore5profiles {get {return _rows[18]; }}

		/// <summary>
		/// Index 19, entry 20 in Init, key "profiles"; it closes the run of profile keys that
		/// starts at index 12.
		/// </summary>
		public Lang profiles {get {return _rows[19]; }}

		/// <summary>
		/// Index 20, entry 21 in Init, key "versionheader"; its texts end with a colon, unlike the
		/// "version" row at index 0.
		/// </summary>
		public Lang versionheader {get {return _rows[20]; }}

		/// <summary>
		/// Index 21, entry 22 in Init, key "connectingtoserver"; the texts end with an ellipsis.
		/// </summary>
		public Lang connectingtoserver {get {return _rows[21]; }}

		/// <summary>
		/// Index 22, entry 23 in Init, key "discount50"; the number in the key is not the number
		/// that appears in the texts.
		/// </summary>
		public Lang discount50 {get {return _rows[22]; }}

		/// <summary>
		/// Index 23, entry 24 in Init; its key is this property's name with dots between the
		/// segments, so by-key lookups must pass that dotted form.
		/// </summary>
		public Lang comrensatomosplendid {get {return _rows[23]; }}

		/// <summary>
		/// Index 24, entry 25 in Init, another dotted key with the dots dropped from the property
		/// name; it holds the same five texts as index 29.
		/// </summary>
		public Lang comrensatomostarterpack {get {return _rows[24]; }}

		/// <summary>
		/// Index 25, entry 26 in Init, a dotted key whose property drops the dots; it holds the
		/// same five texts as index 30.
		/// </summary>
		public Lang comrensatomobasepack {get {return _rows[25]; }}

		/// <summary>
		/// Index 26, entry 27 in Init; the string indexer needs the dotted form of this name to
		/// find the same row.
		/// </summary>
		public Lang comrensatomosuperpack {get {return _rows[26]; }}

		/// <summary>
		/// Index 27, entry 28 in Init, a dotted key reached here without dots; it is the last of
		/// the five pack rows starting at 23.
		/// </summary>
		public Lang comrensatomohugepack {get {return _rows[27]; }}

		/// <summary>
		/// Index 28, entry 29 in Init, key "moreoffers"; it is a plain key sitting between two runs
		/// of dotted keys.
		/// </summary>
		public Lang moreoffers {get {return _rows[28]; }}

		/// <summary>
		/// Index 29, entry 30 in Init, a dotted key; its texts match index 24 exactly, so the two
		/// rows differ only by key.
		/// </summary>
		public Lang comrensatomocoins5000 {get {return _rows[29]; }}

		/// <summary>
		/// Index 30, entry 31 in Init, a dotted key; its texts match index 25 exactly, so the two
		/// rows differ only by key.
		/// </summary>
		public Lang comrensatomocoins25000 {get {return _rows[30]; }}

		/// <summary>
		/// Index 31, entry 32 in Init, key "moreenergy"; its texts end with a colon.
		/// </summary>
		public Lang moreenergy {get {return _rows[31]; }}

		/// <summary>
		/// Index 32, entry 33 in Init, key "restoreenergy"; a single verb in each column.
		/// </summary>
		public Lang restoreenergy {get {return _rows[32]; }}

		/// <summary>
		/// Index 33, entry 34 in Init, key "morebomb"; its texts end with a colon.
		/// </summary>
		public Lang morebomb {get {return _rows[33]; }}

		/// <summary>
		/// Index 34, entry 35 in Init, key "morefertilizer"; it is followed by three dotted keys at
		/// indices 35 to 37.
		/// </summary>
		public Lang morefertilizer {get {return _rows[34]; }}

		/// <summary>
		/// Index 35, entry 36 in Init; the property name is a dotted key with the dots removed, and
		/// by-key lookup needs the dots.
		/// </summary>
		public Lang comrensatomofert5 {get {return _rows[35]; }}

		/// <summary>
		/// Index 36, entry 37 in Init, a dotted key; the number at the end of the key also appears
		/// in the Russian, English, German and French texts.
		/// </summary>
		public Lang comrensatomofert10 {get {return _rows[36]; }}

		/// <summary>
		/// Index 37, entry 38 in Init, a dotted key without dots here; it closes the three-row run
		/// that starts at index 35.
		/// </summary>
		public Lang comrensatomofert50 {get {return _rows[37]; }}

		/// <summary>
		/// Index 38, entry 39 in Init, a dotted key; it opens a three-row run through index 40.
		/// </summary>
		public Lang comrensatomobomb1 {get {return _rows[38]; }}

		/// <summary>
		/// Index 39, entry 40 in Init, a dotted key; the English text ends with a trailing space,
		/// kept as stored.
		/// </summary>
		public Lang comrensatomobomb5 {get {return _rows[39]; }}

		/// <summary>
		/// Index 40, entry 41 in Init, the last dotted key in the table; after it, all keys are
		/// plain words with underscores.
		/// </summary>
		public Lang comrensatomobomb25 {get {return _rows[40]; }}

		/// <summary>
		/// Index 41, entry 42 in Init, key "enemyturn"; it is paired with "yourturn" immediately
		/// after it.
		/// </summary>
		public Lang enemyturn {get {return _rows[41]; }}

		/// <summary>
		/// Index 42, entry 43 in Init, key "yourturn".
		/// </summary>
		public Lang yourturn {get {return _rows[42]; }}

		/// <summary>
		/// Index 43, entry 44 in Init, key "victory"; most columns end with an exclamation mark.
		/// </summary>
		public Lang victory {get {return _rows[43]; }}

		/// <summary>
		/// Index 44, entry 45 in Init, key "quit"; a question text, distinct from the "quitgame"
		/// label at index 9.
		/// </summary>
		public Lang quit {get {return _rows[44]; }}

		/// <summary>
		/// Index 45, entry 46 in Init, key "desc"; its long texts contain \n breaks and lines
		/// starting with "* ", all stored verbatim.
		/// </summary>
		public Lang desc {get {return _rows[45]; }}

		/// <summary>
		/// Index 46, entry 47 in Init, key "notification_energy_header"; it is the short title
		/// paired with the row at index 47.
		/// </summary>
		public Lang notification_energy_header {get {return _rows[46]; }}

		/// <summary>
		/// Index 47, entry 48 in Init, key "notification_energy"; the body text that follows its
		/// header row.
		/// </summary>
		public Lang notification_energy {get {return _rows[47]; }}

		/// <summary>
		/// Index 48, entry 49 in Init, key "notification_harvest_header"; only its Russian text
		/// differs in wording from the energy header at index 46.
		/// </summary>
		public Lang notification_harvest_header {get {return _rows[48]; }}

		/// <summary>
		/// Index 49, entry 50 in Init, key "notification_harvest"; the body text that follows the
		/// header at index 48.
		/// </summary>
		public Lang notification_harvest {get {return _rows[49]; }}

		/// <summary>
		/// Index 50, entry 51 in Init, key "notification_production"; there is no matching header
		/// key, and the Russian text starts with a space.
		/// </summary>
		public Lang notification_production {get {return _rows[50]; }}

		/// <summary>
		/// Index 51, entry 52 in Init, key "notification_gift_header"; it is paired with the body
		/// text at index 52.
		/// </summary>
		public Lang notification_gift_header {get {return _rows[51]; }}

		/// <summary>
		/// Index 52, entry 53 in Init, key "notification_gift"; it closes the notification rows
		/// that start at index 46.
		/// </summary>
		public Lang notification_gift {get {return _rows[52]; }}

		/// <summary>
		/// Index 53, entry 54 in Init, key "rate"; a multi-sentence text in every column.
		/// </summary>
		public Lang rate {get {return _rows[53]; }}

		/// <summary>
		/// Index 54, entry 55 in Init, key "reviewgame"; a short label that sits next to the longer
		/// "rate" row.
		/// </summary>
		public Lang reviewgame {get {return _rows[54]; }}

		/// <summary>
		/// Index 55, entry 56 in Init, key "settings".
		/// </summary>
		public Lang settings {get {return _rows[55]; }}

		/// <summary>
		/// Index 56, entry 57 in Init, key "emaildevice"; its texts end with a colon.
		/// </summary>
		public Lang emaildevice {get {return _rows[56]; }}

		/// <summary>
		/// Index 57, entry 58 in Init, key "emailheader"; every column contains a title after a
		/// colon.
		/// </summary>
		public Lang emailheader {get {return _rows[57]; }}

		/// <summary>
		/// Index 58, entry 59 in Init, key "email"; its texts end with a colon, ready for text that
		/// follows.
		/// </summary>
		public Lang email {get {return _rows[58]; }}

		/// <summary>
		/// Index 59, entry 60 in Init, key "contactus"; a one-word text in each column.
		/// </summary>
		public Lang contactus {get {return _rows[59]; }}

		/// <summary>
		/// Index 60, entry 61 in Init, key "support".
		/// </summary>
		public Lang support {get {return _rows[60]; }}

		/// <summary>
		/// Index 61, entry 62 in Init, key "newlevel"; every column ends with an exclamation mark.
		/// </summary>
		public Lang newlevel {get {return _rows[61]; }}

		/// <summary>
		/// Index 62, entry 63 in Init, key "plus1energy"; four columns hold the same text and the
		/// Spanish differs only slightly.
		/// </summary>
		public Lang plus1energy {get {return _rows[62]; }}

		/// <summary>
		/// Index 63, entry 64 in Init, key "nextlvl"; several columns end with a hyphen, kept as
		/// stored.
		/// </summary>
		public Lang nextlvl {get {return _rows[63]; }}

		/// <summary>
		/// Index 64, entry 65 in Init, key "nextlvl1"; it directly follows "nextlvl", so the two
		/// must stay adjacent to keep both indices correct.
		/// </summary>
		public Lang nextlvl1 {get {return _rows[64]; }}

		/// <summary>
		/// Index 65, entry 66 in Init, key "perfect".
		/// </summary>
		public Lang perfect {get {return _rows[65]; }}

		/// <summary>
		/// Index 66, entry 67 in Init, key "completetasks"; one sentence per column.
		/// </summary>
		public Lang completetasks {get {return _rows[66]; }}

		/// <summary>
		/// Index 67, entry 68 in Init, key "intro1"; the Russian and Spanish texts begin with a
		/// line break and the others do not.
		/// </summary>
		public Lang intro1 {get {return _rows[67]; }}

		/// <summary>
		/// Index 68, entry 69 in Init, key "intro2"; the second of four consecutive intro rows.
		/// </summary>
		public Lang intro2 {get {return _rows[68]; }}

		/// <summary>
		/// Index 69, entry 70 in Init, key "intro3"; the Russian text ends with trailing spaces,
		/// stored as given.
		/// </summary>
		public Lang intro3 {get {return _rows[69]; }}

		/// <summary>
		/// Index 70, entry 71 in Init, key "intro4"; it closes the intro run that starts at index
		/// 67.
		/// </summary>
		public Lang intro4 {get {return _rows[70]; }}

		/// <summary>
		/// Index 71, entry 72 in Init, key "text1"; it is paired with "text2" at index 72.
		/// </summary>
		public Lang text1 {get {return _rows[71]; }}

		/// <summary>
		/// Index 72, entry 73 in Init, key "text2"; the Russian text ends with a trailing space.
		/// </summary>
		public Lang text2 {get {return _rows[72]; }}

		/// <summary>
		/// Index 73, entry 74 in Init, key "buildcamp"; a different row from "task_buildcamp" at
		/// index 75.
		/// </summary>
		public Lang buildcamp {get {return _rows[73]; }}

		/// <summary>
		/// Index 74, entry 75 in Init, key "task_clearbushes"; it is the first of many keys with
		/// the "task_" prefix.
		/// </summary>
		public Lang task_clearbushes {get {return _rows[74]; }}

		/// <summary>
		/// Index 75, entry 76 in Init, key "task_buildcamp".
		/// </summary>
		public Lang task_buildcamp {get {return _rows[75]; }}

		/// <summary>
		/// Index 76, entry 77 in Init, key "task_completenow"; the German text ends with a period
		/// while the others do not.
		/// </summary>
		public Lang task_completenow {get {return _rows[76]; }}

		/// <summary>
		/// Index 77, entry 78 in Init, key "fight"; a different row from the "task_fight..." keys.
		/// </summary>
		public Lang fight {get {return _rows[77]; }}

		/// <summary>
		/// Index 78, entry 79 in Init, key "task_build"; a single verb in each column.
		/// </summary>
		public Lang task_build {get {return _rows[78]; }}

		/// <summary>
		/// Index 79, entry 80 in Init, key "task_fightboar".
		/// </summary>
		public Lang task_fightboar {get {return _rows[79]; }}

		/// <summary>
		/// Index 80, entry 81 in Init, key "camp_dwarf_boar"; a multi-sentence text in each column.
		/// </summary>
		public Lang camp_dwarf_boar {get {return _rows[80]; }}

		/// <summary>
		/// Index 81, entry 82 in Init, key "seeportal"; a different row from "portal" at index 83.
		/// </summary>
		public Lang seeportal {get {return _rows[81]; }}

		/// <summary>
		/// Index 82, entry 83 in Init, key "task_clearpassage".
		/// </summary>
		public Lang task_clearpassage {get {return _rows[82]; }}

		/// <summary>
		/// Index 83, entry 84 in Init, key "portal"; the Russian text ends with a trailing space.
		/// </summary>
		public Lang portal {get {return _rows[83]; }}

		/// <summary>
		/// Index 84, entry 85 in Init, key "textenergy"; one of the longer texts, at three
		/// sentences or more per column.
		/// </summary>
		public Lang textenergy {get {return _rows[84]; }}

		/// <summary>
		/// Index 85, entry 86 in Init, key "completemission".
		/// </summary>
		public Lang completemission {get {return _rows[85]; }}

		/// <summary>
		/// Index 86, entry 87 in Init, key "reward"; its texts end with a colon.
		/// </summary>
		public Lang reward {get {return _rows[86]; }}

		/// <summary>
		/// Index 87, entry 88 in Init, key "msgboxok"; the first of three consecutive dialog-button
		/// rows.
		/// </summary>
		public Lang msgboxok {get {return _rows[87]; }}

		/// <summary>
		/// Index 88, entry 89 in Init, key "msgboxyes"; it is the affirmative answer paired with
		/// index 89.
		/// </summary>
		public Lang msgboxyes {get {return _rows[88]; }}

		/// <summary>
		/// Index 89, entry 90 in Init, key "msgboxcancel"; its texts are the negative answer that
		/// pairs with msgboxyes.
		/// </summary>
		public Lang msgboxcancel {get {return _rows[89]; }}

		/// <summary>
		/// Index 90, entry 91 in Init, key "travel"; its texts end with a colon.
		/// </summary>
		public Lang travel {get {return _rows[90]; }}

		/// <summary>
		/// Index 91, entry 92 in Init, key "level1"; it is distinct from the "level1_..." dialogue
		/// keys that start at index 95.
		/// </summary>
		public Lang level1 {get {return _rows[91]; }}

		/// <summary>
		/// Index 92, entry 93 in Init, key "level2".
		/// </summary>
		public Lang level2 {get {return _rows[92]; }}

		/// <summary>
		/// Index 93, entry 94 in Init, key "level3"; its Spanish text matches the Spanish text of
		/// index 92.
		/// </summary>
		public Lang level3 {get {return _rows[93]; }}

		/// <summary>
		/// Index 94, entry 95 in Init, key "task_findelf".
		/// </summary>
		public Lang task_findelf {get {return _rows[94]; }}

		/// <summary>
		/// Index 95, entry 96 in Init, key "level1_dwarf_1"; it opens a run of consecutive
		/// "level1_" dialogue rows.
		/// </summary>
		public Lang level1_dwarf_1 {get {return _rows[95]; }}

		/// <summary>
		/// Index 96, entry 97 in Init, key "level1_elf_1".
		/// </summary>
		public Lang level1_elf_1 {get {return _rows[96]; }}

		/// <summary>
		/// Index 97, entry 98 in Init, key "level1_dwarf_2"; the key numbers count per speaker, not
		/// per position.
		/// </summary>
		public Lang level1_dwarf_2 {get {return _rows[97]; }}

		/// <summary>
		/// Index 98, entry 99 in Init, key "level1_elf_2"; a long multi-sentence text.
		/// </summary>
		public Lang level1_elf_2 {get {return _rows[98]; }}

		/// <summary>
		/// Index 99, entry 100 in Init, key "level1_girl_1".
		/// </summary>
		public Lang level1_girl_1 {get {return _rows[99]; }}

		/// <summary>
		/// Index 100, entry 101 in Init, key "task_findmage"; it sits between "level1_" dialogue
		/// rows.
		/// </summary>
		public Lang task_findmage {get {return _rows[100]; }}

		/// <summary>
		/// Index 101, entry 102 in Init, key "level1_elf_3".
		/// </summary>
		public Lang level1_elf_3 {get {return _rows[101]; }}

		/// <summary>
		/// Index 102, entry 103 in Init, key "level1_elf_4"; it directly follows "level1_elf_3".
		/// </summary>
		public Lang level1_elf_4 {get {return _rows[102]; }}

		/// <summary>
		/// Index 103, entry 104 in Init, key "level1_girl_2".
		/// </summary>
		public Lang level1_girl_2 {get {return _rows[103]; }}

		/// <summary>
		/// Index 104, entry 105 in Init, key "camp_girl_1"; it opens a run of "camp_" dialogue
		/// keys.
		/// </summary>
		public Lang camp_girl_1 {get {return _rows[104]; }}

		/// <summary>
		/// Index 105, entry 106 in Init, key "task_curemage".
		/// </summary>
		public Lang task_curemage {get {return _rows[105]; }}

		/// <summary>
		/// Index 106, entry 107 in Init, key "task_findwagon".
		/// </summary>
		public Lang task_findwagon {get {return _rows[106]; }}

		/// <summary>
		/// Index 107, entry 108 in Init, key "level1_girl_wagon_1"; the Russian text ends with a
		/// trailing space.
		/// </summary>
		public Lang level1_girl_wagon_1 {get {return _rows[107]; }}

		/// <summary>
		/// Index 108, entry 109 in Init, key "camp_mage_wagon_1"; the Russian text contains a \n
		/// line break and the others do not.
		/// </summary>
		public Lang camp_mage_wagon_1 {get {return _rows[108]; }}

		/// <summary>
		/// Index 109, entry 110 in Init, key "camp_inventory".
		/// </summary>
		public Lang camp_inventory {get {return _rows[109]; }}

		/// <summary>
		/// Index 110, entry 111 in Init, key "camp_mage_1"; mage and girl keys alternate from here
		/// through index 116.
		/// </summary>
		public Lang camp_mage_1 {get {return _rows[110]; }}

		/// <summary>
		/// Index 111, entry 112 in Init, key "camp_girl_2".
		/// </summary>
		public Lang camp_girl_2 {get {return _rows[111]; }}

		/// <summary>
		/// Index 112, entry 113 in Init, key "camp_mage_2".
		/// </summary>
		public Lang camp_mage_2 {get {return _rows[112]; }}

		/// <summary>
		/// Index 113, entry 114 in Init, key "camp_girl_3".
		/// </summary>
		public Lang camp_girl_3 {get {return _rows[113]; }}

		/// <summary>
		/// Index 114, entry 115 in Init, key "camp_mage_3"; a multi-sentence text.
		/// </summary>
		public Lang camp_mage_3 {get {return _rows[114]; }}

		/// <summary>
		/// Index 115, entry 116 in Init, key "camp_girl_4".
		/// </summary>
		public Lang camp_girl_4 {get {return _rows[115]; }}

		/// <summary>
		/// Index 116, entry 117 in Init, key "camp_mage_4"; the Russian text ends with a trailing
		/// space.
		/// </summary>
		public Lang camp_mage_4 {get {return _rows[116]; }}

		/// <summary>
		/// Index 117, entry 118 in Init, key "level1_dwarf_3"; a "level1_" key placed after the
		/// camp run, so key prefixes do not group rows by position.
		/// </summary>
		public Lang level1_dwarf_3 {get {return _rows[117]; }}

		/// <summary>
		/// Index 118, entry 119 in Init, key "camp_elf_1".
		/// </summary>
		public Lang camp_elf_1 {get {return _rows[118]; }}

		/// <summary>
		/// Index 119, entry 120 in Init, key "camp_mage_5"; the Russian text ends with two line
		/// breaks and a space, stored verbatim.
		/// </summary>
		public Lang camp_mage_5 {get {return _rows[119]; }}

		/// <summary>
		/// Index 120, entry 121 in Init, key "task_buildbridge1"; it holds the same five texts as
		/// indices 169 and 188.
		/// </summary>
		public Lang task_buildbridge1 {get {return _rows[120]; }}

		/// <summary>
		/// Index 121, entry 122 in Init, key "task_growflax".
		/// </summary>
		public Lang task_growflax {get {return _rows[121]; }}

		/// <summary>
		/// Index 122, entry 123 in Init, key "phoenixfeather"; it opens a run of item-name rows.
		/// </summary>
		public Lang phoenixfeather {get {return _rows[122]; }}

		/// <summary>
		/// Index 123, entry 124 in Init, key "potionofteleportation"; the German text ends with a
		/// period.
		/// </summary>
		public Lang potionofteleportation {get {return _rows[123]; }}

		/// <summary>
		/// Index 124, entry 125 in Init, key "mandragora"; the English and German columns hold the
		/// same word.
		/// </summary>
		public Lang mandragora {get {return _rows[124]; }}

		/// <summary>
		/// Index 125, entry 126 in Init, key "potato".
		/// </summary>
		public Lang potato {get {return _rows[125]; }}

		/// <summary>
		/// Index 126, entry 127 in Init, key "task_makemashedpotatoes".
		/// </summary>
		public Lang task_makemashedpotatoes {get {return _rows[126]; }}

		/// <summary>
		/// Index 127, entry 128 in Init, key "mashedpotato"; it directly follows the task row for
		/// the same item.
		/// </summary>
		public Lang mashedpotato {get {return _rows[127]; }}

		/// <summary>
		/// Index 128, entry 129 in Init, key "flax".
		/// </summary>
		public Lang flax {get {return _rows[128]; }}

		/// <summary>
		/// Index 129, entry 130 in Init, key "min"; a different row from "minshort" at index 131.
		/// </summary>
		public Lang min {get {return _rows[129]; }}

		/// <summary>
		/// Index 130, entry 131 in Init, key "secshort"; each column is a one-letter unit.
		/// </summary>
		public Lang secshort {get {return _rows[130]; }}

		/// <summary>
		/// Index 131, entry 132 in Init, key "minshort"; a one-letter unit in every column.
		/// </summary>
		public Lang minshort {get {return _rows[131]; }}

		/// <summary>
		/// Index 132, entry 133 in Init, key "hourshort"; all but the Russian column hold the same
		/// letter.
		/// </summary>
		public Lang hourshort {get {return _rows[132]; }}

		/// <summary>
		/// Index 133, entry 134 in Init, key "tent"; a different row from "level3_tent" at index
		/// 271.
		/// </summary>
		public Lang tent {get {return _rows[133]; }}

		/// <summary>
		/// Index 134, entry 135 in Init, key "water".
		/// </summary>
		public Lang water {get {return _rows[134]; }}

		/// <summary>
		/// Index 135, entry 136 in Init, key "rope".
		/// </summary>
		public Lang rope {get {return _rows[135]; }}

		/// <summary>
		/// Index 136, entry 137 in Init, key "grass".
		/// </summary>
		public Lang grass {get {return _rows[136]; }}

		/// <summary>
		/// Index 137, entry 138 in Init, key "wood".
		/// </summary>
		public Lang wood {get {return _rows[137]; }}

		/// <summary>
		/// Index 138, entry 139 in Init, key "cure".
		/// </summary>
		public Lang cure {get {return _rows[138]; }}

		/// <summary>
		/// Index 139, entry 140 in Init, key "camp_mage_6"; a multi-sentence text in every column.
		/// </summary>
		public Lang camp_mage_6 {get {return _rows[139]; }}

		/// <summary>
		/// Index 140, entry 141 in Init, key "newtask"; the French text differs from index 13 in
		/// wording only.
		/// </summary>
		public Lang newtask {get {return _rows[140]; }}

		/// <summary>
		/// Index 141, entry 142 in Init, key "task_makerope"; the number 4 appears in all but the
		/// Russian text.
		/// </summary>
		public Lang task_makerope {get {return _rows[141]; }}

		/// <summary>
		/// Index 142, entry 143 in Init, key "camp_girl_5"; a multi-sentence text.
		/// </summary>
		public Lang camp_girl_5 {get {return _rows[142]; }}

		/// <summary>
		/// Index 143, entry 144 in Init, key "camp_dwarf_1"; the Russian text ends with a trailing
		/// space.
		/// </summary>
		public Lang camp_dwarf_1 {get {return _rows[143]; }}

		/// <summary>
		/// Index 144, entry 145 in Init, key "level1_girl_3".
		/// </summary>
		public Lang level1_girl_3 {get {return _rows[144]; }}

		/// <summary>
		/// Index 145, entry 146 in Init, key "skip"; a one-word label in each column.
		/// </summary>
		public Lang skip {get {return _rows[145]; }}

		/// <summary>
		/// Index 146, entry 147 in Init, key "camp_mage_7"; the Russian text ends with a \n line
		/// break.
		/// </summary>
		public Lang camp_mage_7 {get {return _rows[146]; }}

		/// <summary>
		/// Index 147, entry 148 in Init, key "camp_mage_71"; it directly follows "camp_mage_7", and
		/// the key is not a number ordered by value.
		/// </summary>
		public Lang camp_mage_71 {get {return _rows[147]; }}

		/// <summary>
		/// Index 148, entry 149 in Init, key "movesleft"; its texts end with a colon.
		/// </summary>
		public Lang movesleft {get {return _rows[148]; }}

		/// <summary>
		/// Index 149, entry 150 in Init, key "nomoremoves".
		/// </summary>
		public Lang nomoremoves {get {return _rows[149]; }}

		/// <summary>
		/// Index 150, entry 151 in Init, key "task_fightwolf"; a different row from
		/// "task_fightwolf2" at index 208.
		/// </summary>
		public Lang task_fightwolf {get {return _rows[150]; }}

		/// <summary>
		/// Index 151, entry 152 in Init, key "level1_dwarf_wolf1".
		/// </summary>
		public Lang level1_dwarf_wolf1 {get {return _rows[151]; }}

		/// <summary>
		/// Index 152, entry 153 in Init, key "level1_dwarf_wolf2"; it directly follows wolf1.
		/// </summary>
		public Lang level1_dwarf_wolf2 {get {return _rows[152]; }}

		/// <summary>
		/// Index 153, entry 154 in Init, key "camp_elf_campfire_1".
		/// </summary>
		public Lang camp_elf_campfire_1 {get {return _rows[153]; }}

		/// <summary>
		/// Index 154, entry 155 in Init, key "camp_mage_campfire_1".
		/// </summary>
		public Lang camp_mage_campfire_1 {get {return _rows[154]; }}

		/// <summary>
		/// Index 155, entry 156 in Init, key "camp_mage_campfire_2".
		/// </summary>
		public Lang camp_mage_campfire_2 {get {return _rows[155]; }}

		/// <summary>
		/// Index 156, entry 157 in Init, key "campfire1".
		/// </summary>
		public Lang campfire1 {get {return _rows[156]; }}

		/// <summary>
		/// Index 157, entry 158 in Init, key "wagon1"; its texts are a verb rather than the noun
		/// the key suggests.
		/// </summary>
		public Lang wagon1 {get {return _rows[157]; }}

		/// <summary>
		/// Index 158, entry 159 in Init, key "fertilizer".
		/// </summary>
		public Lang fertilizer {get {return _rows[158]; }}

		/// <summary>
		/// Index 159, entry 160 in Init, key "cauldron"; it holds the same five texts as
		/// "cauldron1" at index 160.
		/// </summary>
		public Lang cauldron {get {return _rows[159]; }}

		/// <summary>
		/// Index 160, entry 161 in Init, key "cauldron1"; its texts match index 159, so only the
		/// key tells the two rows apart.
		/// </summary>
		public Lang cauldron1 {get {return _rows[160]; }}

		/// <summary>
		/// Index 161, entry 162 in Init, key "camp_mage_cauldron_1"; the Russian text ends with a
		/// trailing space.
		/// </summary>
		public Lang camp_mage_cauldron_1 {get {return _rows[161]; }}

		/// <summary>
		/// Index 162, entry 163 in Init, key "camp_mage_cauldron_2".
		/// </summary>
		public Lang camp_mage_cauldron_2 {get {return _rows[162]; }}

		/// <summary>
		/// Index 163, entry 164 in Init, key "camp_mage_cauldron_4"; it comes before "_3" in Init,
		/// so the key's digit does not give its position.
		/// </summary>
		public Lang camp_mage_cauldron_4 {get {return _rows[163]; }}

		/// <summary>
		/// Index 164, entry 165 in Init, key "camp_mage_cauldron_3"; it follows "_4", as the Init
		/// order shows.
		/// </summary>
		public Lang camp_mage_cauldron_3 {get {return _rows[164]; }}

		/// <summary>
		/// Index 165, entry 166 in Init, key "match3_tutorial1_pc"; its texts match
		/// "match3_tutorial1" at index 167.
		/// </summary>
		public Lang match3_tutorial1_pc {get {return _rows[165]; }}

		/// <summary>
		/// Index 166, entry 167 in Init, key "match3_tutorial2_pc"; its English text differs from
		/// the one at index 168.
		/// </summary>
		public Lang match3_tutorial2_pc {get {return _rows[166]; }}

		/// <summary>
		/// Index 167, entry 168 in Init, key "match3_tutorial1"; identical in all five columns to
		/// index 165.
		/// </summary>
		public Lang match3_tutorial1 {get {return _rows[167]; }}

		/// <summary>
		/// Index 168, entry 169 in Init, key "match3_tutorial2".
		/// </summary>
		public Lang match3_tutorial2 {get {return _rows[168]; }}

		/// <summary>
		/// Index 169, entry 170 in Init, key "task_buildbridge2"; it holds the same texts as
		/// indices 120 and 188.
		/// </summary>
		public Lang task_buildbridge2 {get {return _rows[169]; }}

		/// <summary>
		/// Index 170, entry 171 in Init, key "camp_mage_portal_1".
		/// </summary>
		public Lang camp_mage_portal_1 {get {return _rows[170]; }}

		/// <summary>
		/// Index 171, entry 172 in Init, key "task_findportal".
		/// </summary>
		public Lang task_findportal {get {return _rows[171]; }}

		/// <summary>
		/// Index 172, entry 173 in Init, key "task_fightent".
		/// </summary>
		public Lang task_fightent {get {return _rows[172]; }}

		/// <summary>
		/// Index 173, entry 174 in Init, key "level1_dwarf_ent"; the Russian text ends with a
		/// trailing space.
		/// </summary>
		public Lang level1_dwarf_ent {get {return _rows[173]; }}

		/// <summary>
		/// Index 174, entry 175 in Init, key "level1_mage_portal_1"; one of the longer dialogue
		/// texts.
		/// </summary>
		public Lang level1_mage_portal_1 {get {return _rows[174]; }}

		/// <summary>
		/// Index 175, entry 176 in Init, key "task_openportal"; its texts match indices 241 and
		/// 301.
		/// </summary>
		public Lang task_openportal {get {return _rows[175]; }}

		/// <summary>
		/// Index 176, entry 177 in Init, key "tent_tutorial".
		/// </summary>
		public Lang tent_tutorial {get {return _rows[176]; }}

		/// <summary>
		/// Index 177, entry 178 in Init, key "openportal"; a one-word label, distinct from the task
		/// row at 175.
		/// </summary>
		public Lang openportal {get {return _rows[177]; }}

		/// <summary>
		/// Index 178, entry 179 in Init, key "camp_mage_campfire_3"; it is separated from
		/// campfire_2 at index 155 by many rows.
		/// </summary>
		public Lang camp_mage_campfire_3 {get {return _rows[178]; }}

		/// <summary>
		/// Index 179, entry 180 in Init, key "camp_mage_campfire_4".
		/// </summary>
		public Lang camp_mage_campfire_4 {get {return _rows[179]; }}

		/// <summary>
		/// Index 180, entry 181 in Init, key "wagon1_tutorial".
		/// </summary>
		public Lang wagon1_tutorial {get {return _rows[180]; }}

		/// <summary>
		/// Index 181, entry 182 in Init, key "dailybonus"; it is paired with the description at
		/// index 183.
		/// </summary>
		public Lang dailybonus {get {return _rows[181]; }}

		/// <summary>
		/// Index 182, entry 183 in Init, key "adventurerchest"; it is paired with the description
		/// at index 184.
		/// </summary>
		public Lang adventurerchest {get {return _rows[182]; }}

		/// <summary>
		/// Index 183, entry 184 in Init, key "dailybonus_desc".
		/// </summary>
		public Lang dailybonus_desc {get {return _rows[183]; }}

		/// <summary>
		/// Index 184, entry 185 in Init, key "adventurerchest_desc".
		/// </summary>
		public Lang adventurerchest_desc {get {return _rows[184]; }}

		/// <summary>
		/// Index 185, entry 186 in Init, key "allchestscleared"; the Russian text ends with a
		/// trailing space.
		/// </summary>
		public Lang allchestscleared {get {return _rows[185]; }}

		/// <summary>
		/// Index 186, entry 187 in Init, key "day".
		/// </summary>
		public Lang day {get {return _rows[186]; }}

		/// <summary>
		/// Index 187, entry 188 in Init, key "task_growmandragora".
		/// </summary>
		public Lang task_growmandragora {get {return _rows[187]; }}

		/// <summary>
		/// Index 188, entry 189 in Init, key "task_buildbridge3"; it is the third row holding the
		/// same texts as index 120.
		/// </summary>
		public Lang task_buildbridge3 {get {return _rows[188]; }}

		/// <summary>
		/// Index 189, entry 190 in Init, key "level1_mage_portal_2"; the last "level1_" row before
		/// the "level2_" keys.
		/// </summary>
		public Lang level1_mage_portal_2 {get {return _rows[189]; }}

		/// <summary>
		/// Index 190, entry 191 in Init, key "level2_girl_1"; it opens the "level2_" dialogue rows.
		/// </summary>
		public Lang level2_girl_1 {get {return _rows[190]; }}

		/// <summary>
		/// Index 191, entry 192 in Init, key "level2_dwarf_1".
		/// </summary>
		public Lang level2_dwarf_1 {get {return _rows[191]; }}

		/// <summary>
		/// Index 192, entry 193 in Init, key "task_findfairy"; a different row from
		/// "task_findfairy2" at index 199.
		/// </summary>
		public Lang task_findfairy {get {return _rows[192]; }}

		/// <summary>
		/// Index 193, entry 194 in Init, key "level2_fairy_1".
		/// </summary>
		public Lang level2_fairy_1 {get {return _rows[193]; }}

		/// <summary>
		/// Index 194, entry 195 in Init, key "level2_girl_2"; a short text ending in an ellipsis.
		/// </summary>
		public Lang level2_girl_2 {get {return _rows[194]; }}

		/// <summary>
		/// Index 195, entry 196 in Init, key "level2_girl_3".
		/// </summary>
		public Lang level2_girl_3 {get {return _rows[195]; }}

		/// <summary>
		/// Index 196, entry 197 in Init, key "level2_dwarf_2".
		/// </summary>
		public Lang level2_dwarf_2 {get {return _rows[196]; }}

		/// <summary>
		/// Index 197, entry 198 in Init, key "task_extinguishfire".
		/// </summary>
		public Lang task_extinguishfire {get {return _rows[197]; }}

		/// <summary>
		/// Index 198, entry 199 in Init, key "level2_girl_4".
		/// </summary>
		public Lang level2_girl_4 {get {return _rows[198]; }}

		/// <summary>
		/// Index 199, entry 200 in Init, key "task_findfairy2"; its texts differ from index 192.
		/// </summary>
		public Lang task_findfairy2 {get {return _rows[199]; }}

		/// <summary>
		/// Index 200, entry 201 in Init, key "level2_girl_5".
		/// </summary>
		public Lang level2_girl_5 {get {return _rows[200]; }}

		/// <summary>
		/// Index 201, entry 202 in Init, key "level2_fairy_2".
		/// </summary>
		public Lang level2_fairy_2 {get {return _rows[201]; }}

		/// <summary>
		/// Index 202, entry 203 in Init, key "level2_girl_6".
		/// </summary>
		public Lang level2_girl_6 {get {return _rows[202]; }}

		/// <summary>
		/// Index 203, entry 204 in Init, key "level2_fairy_3".
		/// </summary>
		public Lang level2_fairy_3 {get {return _rows[203]; }}

		/// <summary>
		/// Index 204, entry 205 in Init, key "level2_fairy_4"; the English, German and French texts
		/// begin with a space.
		/// </summary>
		public Lang level2_fairy_4 {get {return _rows[204]; }}

		/// <summary>
		/// Index 205, entry 206 in Init, key "level2_dwarf_3".
		/// </summary>
		public Lang level2_dwarf_3 {get {return _rows[205]; }}

		/// <summary>
		/// Index 206, entry 207 in Init, key "level2_fairy_5".
		/// </summary>
		public Lang level2_fairy_5 {get {return _rows[206]; }}

		/// <summary>
		/// Index 207, entry 208 in Init, key "task_fixhouse".
		/// </summary>
		public Lang task_fixhouse {get {return _rows[207]; }}

		/// <summary>
		/// Index 208, entry 209 in Init, key "task_fightwolf2"; it is nearly the same as index 150
		/// but remains a separate row.
		/// </summary>
		public Lang task_fightwolf2 {get {return _rows[208]; }}

		/// <summary>
		/// Index 209, entry 210 in Init, key "glass"; it opens a run of material-name rows through
		/// index 218.
		/// </summary>
		public Lang glass {get {return _rows[209]; }}

		/// <summary>
		/// Index 210, entry 211 in Init, key "stonedust".
		/// </summary>
		public Lang stonedust {get {return _rows[210]; }}

		/// <summary>
		/// Index 211, entry 212 in Init, key "sawdust".
		/// </summary>
		public Lang sawdust {get {return _rows[211]; }}

		/// <summary>
		/// Index 212, entry 213 in Init, key "stone".
		/// </summary>
		public Lang stone {get {return _rows[212]; }}

		/// <summary>
		/// Index 213, entry 214 in Init, key "nails".
		/// </summary>
		public Lang nails {get {return _rows[213]; }}

		/// <summary>
		/// Index 214, entry 215 in Init, key "cloth".
		/// </summary>
		public Lang cloth {get {return _rows[214]; }}

		/// <summary>
		/// Index 215, entry 216 in Init, key "hook".
		/// </summary>
		public Lang hook {get {return _rows[215]; }}

		/// <summary>
		/// Index 216, entry 217 in Init, key "quartz".
		/// </summary>
		public Lang quartz {get {return _rows[216]; }}

		/// <summary>
		/// Index 217, entry 218 in Init, key "metal".
		/// </summary>
		public Lang metal {get {return _rows[217]; }}

		/// <summary>
		/// Index 218, entry 219 in Init, key "treasures".
		/// </summary>
		public Lang treasures {get {return _rows[218]; }}

		/// <summary>
		/// Index 219, entry 220 in Init, key "level2_girl_7".
		/// </summary>
		public Lang level2_girl_7 {get {return _rows[219]; }}

		/// <summary>
		/// Index 220, entry 221 in Init, key "task_trade"; its Russian text matches index 221 while
		/// the English texts differ.
		/// </summary>
		public Lang task_trade {get {return _rows[220]; }}

		/// <summary>
		/// Index 221, entry 222 in Init, key "task_tradefeather".
		/// </summary>
		public Lang task_tradefeather {get {return _rows[221]; }}

		/// <summary>
		/// Index 222, entry 223 in Init, key "level2_fairy_6"; the English text ends with a
		/// trailing space.
		/// </summary>
		public Lang level2_fairy_6 {get {return _rows[222]; }}

		/// <summary>
		/// Index 223, entry 224 in Init, key "task_collectiron1"; it holds the same five texts as
		/// indices 225 and 227.
		/// </summary>
		public Lang task_collectiron1 {get {return _rows[223]; }}

		/// <summary>
		/// Index 224, entry 225 in Init, key "level2_fairy_7".
		/// </summary>
		public Lang level2_fairy_7 {get {return _rows[224]; }}

		/// <summary>
		/// Index 225, entry 226 in Init, key "task_collectiron2"; identical texts to index 223.
		/// </summary>
		public Lang task_collectiron2 {get {return _rows[225]; }}

		/// <summary>
		/// Index 226, entry 227 in Init, key "level2_fairy_8".
		/// </summary>
		public Lang level2_fairy_8 {get {return _rows[226]; }}

		/// <summary>
		/// Index 227, entry 228 in Init, key "task_collectiron3"; the third identical collect-iron
		/// row.
		/// </summary>
		public Lang task_collectiron3 {get {return _rows[227]; }}

		/// <summary>
		/// Index 228, entry 229 in Init, key "level2_fairy_9".
		/// </summary>
		public Lang level2_fairy_9 {get {return _rows[228]; }}

		/// <summary>
		/// Index 229, entry 230 in Init, key "level2_fairy_10"; the key number 10 follows 9 in Init
		/// order here.
		/// </summary>
		public Lang level2_fairy_10 {get {return _rows[229]; }}

		/// <summary>
		/// Index 230, entry 231 in Init, key "task_fixboat".
		/// </summary>
		public Lang task_fixboat {get {return _rows[230]; }}

		/// <summary>
		/// Index 231, entry 232 in Init, key "level2_fairy_11".
		/// </summary>
		public Lang level2_fairy_11 {get {return _rows[231]; }}

		/// <summary>
		/// Index 232, entry 233 in Init, key "level2_fairy_12"; the Russian text contains a \n line
		/// break.
		/// </summary>
		public Lang level2_fairy_12 {get {return _rows[232]; }}

		/// <summary>
		/// Index 233, entry 234 in Init, key "task_fightfireent".
		/// </summary>
		public Lang task_fightfireent {get {return _rows[233]; }}

		/// <summary>
		/// Index 234, entry 235 in Init, key "level2_fairy_13".
		/// </summary>
		public Lang level2_fairy_13 {get {return _rows[234]; }}

		/// <summary>
		/// Index 235, entry 236 in Init, key "task_findcompass1"; it holds the same five texts as
		/// index 236.
		/// </summary>
		public Lang task_findcompass1 {get {return _rows[235]; }}

		/// <summary>
		/// Index 236, entry 237 in Init, key "task_findcompass2".
		/// </summary>
		public Lang task_findcompass2 {get {return _rows[236]; }}

		/// <summary>
		/// Index 237, entry 238 in Init, key "task_fixcompass".
		/// </summary>
		public Lang task_fixcompass {get {return _rows[237]; }}

		/// <summary>
		/// Index 238, entry 239 in Init, key "level2_fairy_14".
		/// </summary>
		public Lang level2_fairy_14 {get {return _rows[238]; }}

		/// <summary>
		/// Index 239, entry 240 in Init, key "level2_fairy_15".
		/// </summary>
		public Lang level2_fairy_15 {get {return _rows[239]; }}

		/// <summary>
		/// Index 240, entry 241 in Init, key "level2_fairy_16"; the last "level2_fairy_" row.
		/// </summary>
		public Lang level2_fairy_16 {get {return _rows[240]; }}

		/// <summary>
		/// Index 241, entry 242 in Init, key "task_openportal_level2"; its texts match indices 175
		/// and 301.
		/// </summary>
		public Lang task_openportal_level2 {get {return _rows[241]; }}

		/// <summary>
		/// Index 242, entry 243 in Init, key "task_placewagon"; the first of three "task_place"
		/// rows.
		/// </summary>
		public Lang task_placewagon {get {return _rows[242]; }}

		/// <summary>
		/// Index 243, entry 244 in Init, key "task_placecampfire".
		/// </summary>
		public Lang task_placecampfire {get {return _rows[243]; }}

		/// <summary>
		/// Index 244, entry 245 in Init, key "task_placecauldron".
		/// </summary>
		public Lang task_placecauldron {get {return _rows[244]; }}

		/// <summary>
		/// Index 245, entry 246 in Init, key "level3_dwarf_1"; it opens the "level3_" rows.
		/// </summary>
		public Lang level3_dwarf_1 {get {return _rows[245]; }}

		/// <summary>
		/// Index 246, entry 247 in Init, key "level3_girl_1".
		/// </summary>
		public Lang level3_girl_1 {get {return _rows[246]; }}

		/// <summary>
		/// Index 247, entry 248 in Init, key "task_findvendor".
		/// </summary>
		public Lang task_findvendor {get {return _rows[247]; }}

		/// <summary>
		/// Index 248, entry 249 in Init, key "level3_vendor_1".
		/// </summary>
		public Lang level3_vendor_1 {get {return _rows[248]; }}

		/// <summary>
		/// Index 249, entry 250 in Init, key "level3_girl_2".
		/// </summary>
		public Lang level3_girl_2 {get {return _rows[249]; }}

		/// <summary>
		/// Index 250, entry 251 in Init, key "level3_vendor_2".
		/// </summary>
		public Lang level3_vendor_2 {get {return _rows[250]; }}

		/// <summary>
		/// Index 251, entry 252 in Init, key "level3_girl_3".
		/// </summary>
		public Lang level3_girl_3 {get {return _rows[251]; }}

		/// <summary>
		/// Index 252, entry 253 in Init, key "level3_vendor_3".
		/// </summary>
		public Lang level3_vendor_3 {get {return _rows[252]; }}

		/// <summary>
		/// Index 253, entry 254 in Init, key "task_findcaves".
		/// </summary>
		public Lang task_findcaves {get {return _rows[253]; }}

		/// <summary>
		/// Index 254, entry 255 in Init, key "level3_dwarf_2".
		/// </summary>
		public Lang level3_dwarf_2 {get {return _rows[254]; }}

		/// <summary>
		/// Index 255, entry 256 in Init, key "level3_girl_4".
		/// </summary>
		public Lang level3_girl_4 {get {return _rows[255]; }}

		/// <summary>
		/// Index 256, entry 257 in Init, key "task_findcamel".
		/// </summary>
		public Lang task_findcamel {get {return _rows[256]; }}

		/// <summary>
		/// Index 257, entry 258 in Init, key "level3_girl_5".
		/// </summary>
		public Lang level3_girl_5 {get {return _rows[257]; }}

		/// <summary>
		/// Index 258, entry 259 in Init, key "task_fightscorpion".
		/// </summary>
		public Lang task_fightscorpion {get {return _rows[258]; }}

		/// <summary>
		/// Index 259, entry 260 in Init, key "level3_girl_6".
		/// </summary>
		public Lang level3_girl_6 {get {return _rows[259]; }}

		/// <summary>
		/// Index 260, entry 261 in Init, key "level3_girl_7".
		/// </summary>
		public Lang level3_girl_7 {get {return _rows[260]; }}

		/// <summary>
		/// Index 261, entry 262 in Init, key "level3_vendor_5"; the Russian text ends with a
		/// trailing space.
		/// </summary>
		public Lang level3_vendor_5 {get {return _rows[261]; }}

		/// <summary>
		/// Index 262, entry 263 in Init, key "level3_vendor_6".
		/// </summary>
		public Lang level3_vendor_6 {get {return _rows[262]; }}

		/// <summary>
		/// Index 263, entry 264 in Init, key "task_collectcactus"; it holds the same five texts as
		/// index 278.
		/// </summary>
		public Lang task_collectcactus {get {return _rows[263]; }}

		/// <summary>
		/// Index 264, entry 265 in Init, key "level3_vendor_7".
		/// </summary>
		public Lang level3_vendor_7 {get {return _rows[264]; }}

		/// <summary>
		/// Index 265, entry 266 in Init, key "task_cactusjuice"; a different row from
		/// "task_cactusjuice2" at index 277.
		/// </summary>
		public Lang task_cactusjuice {get {return _rows[265]; }}

		/// <summary>
		/// Index 266, entry 267 in Init, key "task_cactuscamel".
		/// </summary>
		public Lang task_cactuscamel {get {return _rows[266]; }}

		/// <summary>
		/// Index 267, entry 268 in Init, key "level3_vendor_8".
		/// </summary>
		public Lang level3_vendor_8 {get {return _rows[267]; }}

		/// <summary>
		/// Index 268, entry 269 in Init, key "cactusjuice"; an item-name row.
		/// </summary>
		public Lang cactusjuice {get {return _rows[268]; }}

		/// <summary>
		/// Index 269, entry 270 in Init, key "cactusflower".
		/// </summary>
		public Lang cactusflower {get {return _rows[269]; }}

		/// <summary>
		/// Index 270, entry 271 in Init, key "icrystal".
		/// </summary>
		public Lang icrystal {get {return _rows[270]; }}

		/// <summary>
		/// Index 271, entry 272 in Init, key "level3_tent"; a separate row from "tent" at index
		/// 133.
		/// </summary>
		public Lang level3_tent {get {return _rows[271]; }}

		/// <summary>
		/// Index 272, entry 273 in Init, key "level3_vendor_9".
		/// </summary>
		public Lang level3_vendor_9 {get {return _rows[272]; }}

		/// <summary>
		/// Index 273, entry 274 in Init, key "level3_girl_8".
		/// </summary>
		public Lang level3_girl_8 {get {return _rows[273]; }}

		/// <summary>
		/// Index 274, entry 275 in Init, key "level3_vendor_10".
		/// </summary>
		public Lang level3_vendor_10 {get {return _rows[274]; }}

		/// <summary>
		/// Index 275, entry 276 in Init, key "level3_girl_11"; it directly follows vendor_10, and
		/// the key numbers are not contiguous by speaker.
		/// </summary>
		public Lang level3_girl_11 {get {return _rows[275]; }}

		/// <summary>
		/// Index 276, entry 277 in Init, key "level3_mage_1".
		/// </summary>
		public Lang level3_mage_1 {get {return _rows[276]; }}

		/// <summary>
		/// Index 277, entry 278 in Init, key "task_cactusjuice2".
		/// </summary>
		public Lang task_cactusjuice2 {get {return _rows[277]; }}

		/// <summary>
		/// Index 278, entry 279 in Init, key "task_collectcactus2"; identical texts to index 263.
		/// </summary>
		public Lang task_collectcactus2 {get {return _rows[278]; }}

		/// <summary>
		/// Index 279, entry 280 in Init, key "task_tradekey".
		/// </summary>
		public Lang task_tradekey {get {return _rows[279]; }}

		/// <summary>
		/// Index 280, entry 281 in Init, key "level3_girl_12".
		/// </summary>
		public Lang level3_girl_12 {get {return _rows[280]; }}

		/// <summary>
		/// Index 281, entry 282 in Init, key "task_opengate".
		/// </summary>
		public Lang task_opengate {get {return _rows[281]; }}

		/// <summary>
		/// Index 282, entry 283 in Init, key "task_buildbridge4"; unlike indices 120, 169 and 188,
		/// its English, French and Spanish texts differ.
		/// </summary>
		public Lang task_buildbridge4 {get {return _rows[282]; }}

		/// <summary>
		/// Index 283, entry 284 in Init, key "magickey".
		/// </summary>
		public Lang magickey {get {return _rows[283]; }}

		/// <summary>
		/// Index 284, entry 285 in Init, key "task_passtomb".
		/// </summary>
		public Lang task_passtomb {get {return _rows[284]; }}

		/// <summary>
		/// Index 285, entry 286 in Init, key "level3_vendor_11".
		/// </summary>
		public Lang level3_vendor_11 {get {return _rows[285]; }}

		/// <summary>
		/// Index 286, entry 287 in Init, key "level3_girl_13".
		/// </summary>
		public Lang level3_girl_13 {get {return _rows[286]; }}

		/// <summary>
		/// Index 287, entry 288 in Init, key "task_fightskeleton".
		/// </summary>
		public Lang task_fightskeleton {get {return _rows[287]; }}

		/// <summary>
		/// Index 288, entry 289 in Init, key "task_findcatapult".
		/// </summary>
		public Lang task_findcatapult {get {return _rows[288]; }}

		/// <summary>
		/// Index 289, entry 290 in Init, key "task_loadcatapult".
		/// </summary>
		public Lang task_loadcatapult {get {return _rows[289]; }}

		/// <summary>
		/// Index 290, entry 291 in Init, key "level3_girl_14".
		/// </summary>
		public Lang level3_girl_14 {get {return _rows[290]; }}

		/// <summary>
		/// Index 291, entry 292 in Init, key "level3_goblin_1".
		/// </summary>
		public Lang level3_goblin_1 {get {return _rows[291]; }}

		/// <summary>
		/// Index 292, entry 293 in Init, key "level3_girl_15".
		/// </summary>
		public Lang level3_girl_15 {get {return _rows[292]; }}

		/// <summary>
		/// Index 293, entry 294 in Init, key "level3_goblin_2".
		/// </summary>
		public Lang level3_goblin_2 {get {return _rows[293]; }}

		/// <summary>
		/// Index 294, entry 295 in Init, key "level3_mage_2".
		/// </summary>
		public Lang level3_mage_2 {get {return _rows[294]; }}

		/// <summary>
		/// Index 295, entry 296 in Init, key "task_makecannonball".
		/// </summary>
		public Lang task_makecannonball {get {return _rows[295]; }}

		/// <summary>
		/// Index 296, entry 297 in Init, key "task_destroygoblin".
		/// </summary>
		public Lang task_destroygoblin {get {return _rows[296]; }}

		/// <summary>
		/// Index 297, entry 298 in Init, key "level3_goblin_3".
		/// </summary>
		public Lang level3_goblin_3 {get {return _rows[297]; }}

		/// <summary>
		/// Index 298, entry 299 in Init, key "level3_girl_16".
		/// </summary>
		public Lang level3_girl_16 {get {return _rows[298]; }}

		/// <summary>
		/// Index 299, entry 300 in Init, key "level3_girl_17".
		/// </summary>
		public Lang level3_girl_17 {get {return _rows[299]; }}

		/// <summary>
		/// Index 300, entry 301 in Init, key "outro".
		/// </summary>
		public Lang outro {get {return _rows[300]; }}

		/// <summary>
		/// Index 301, entry 302 in Init, key "task_openportal_level3"; the third row with the same
		/// texts as index 175.
		/// </summary>
		public Lang task_openportal_level3 {get {return _rows[301]; }}

		/// <summary>
		/// Index 302, the last of Init's 303 entries, key "cannonball"; an entry appended after it
		/// needs a new property reading _rows[303].
		/// </summary>
		public Lang cannonball {get {return _rows[302]; }}
	}//end of class SheetLang
}//end of namespace
